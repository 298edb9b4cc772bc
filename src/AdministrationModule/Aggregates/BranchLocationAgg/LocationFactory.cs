/*
 * Creates a Location for a branch with a new identity and the local time as CreatedDate; the int
 * code is cast to Int16, and values outside that range wrap. IsLocked starts false.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchLocationAgg
{
    public static class LocationFactory
    {
        public static Location CreateLocation(Guid branchId, int code, string description)
        {
            var item = new Location();

            item.GenerateNewIdentity();

            item.BranchId = branchId;
            item.Code = (Int16)code;
            item.Description = description;
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
