/*
 * Creates a CostCenter with a new identity, the given description and the current local time as
 * its creation date.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CostCenterAgg
{
    public static class CostCenterFactory
    {
        public static CostCenter CreateCostCenter(string description)
        {
            var costCenter = new CostCenter();

            costCenter.GenerateNewIdentity();
            costCenter.Description = description;
            costCenter.CreatedDate = DateTime.Now;

            return costCenter;
        }
    }
}
