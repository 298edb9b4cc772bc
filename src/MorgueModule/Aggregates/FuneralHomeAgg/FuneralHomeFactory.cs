/*
 * Creates a funeral home from a description and an address, assigns it a new identity and sets
 * CreatedDate to local time. IsLocked keeps its default of false.
 */
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.FuneralHomeAgg
{
    public static class FuneralHomeFactory
    {
        public static FuneralHome CreateFuneralHome(string description, Address address)
        {
            var funeralHome = new FuneralHome()
            {
                Description = description,
                Address = address,
            };
            funeralHome.GenerateNewIdentity();
            funeralHome.CreatedDate = System.DateTime.Now;
            return funeralHome;
        }
    }
}
