/*
 * Supplies specifications over next-of-kin history records: one that matches all, and one that
 * matches every record with the given customer Id.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.NextOfKinHistoryAgg
{
    public static class NextOfKinHistorySpecifications
    {
        public static Specification<NextOfKinHistory> DefaultSpec()
        {
            Specification<NextOfKinHistory> specification = new TrueSpecification<NextOfKinHistory>();

            return specification;
        }

        public static Specification<NextOfKinHistory> NextOfKinHistoryWithCustomerId(System.Guid customerId)
        {
            // Returned as the concrete Specification type, so it can be combined with other specs
            // through &.
            Specification<NextOfKinHistory> specification = new DirectSpecification<NextOfKinHistory>(x => x.CustomerId == customerId);

            return specification;
        }
    }
}
