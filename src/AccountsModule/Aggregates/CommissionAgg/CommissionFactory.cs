/*
 * Builds a new Commission from raw values, giving it a fresh identity and a local-time creation
 * date before returning it.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionAgg
{
    public static class CommissionFactory
    {
        public static Commission CreateCommission(string description, decimal maximumCharge, int roundingType, bool permitOverdrawing)
        {
            var commission = new Commission();

            commission.GenerateNewIdentity();
            commission.Description = description;
            commission.MaximumCharge = maximumCharge;
            // The int rounding type is narrowed to a byte by an explicit cast, and no range check
            // happens here.
            commission.RoundingType = (byte)roundingType;
            commission.PermitOverdrawing = permitOverdrawing;
            commission.CreatedDate = DateTime.Now;

            return commission;
        }
    }
}
