/*
 * Builds a new DirectDebit with a fresh identity, the given description, account type and maximum
 * charge, and a local-time CreatedDate.
 */
using Domain.MainBoundedContext.ValueObjects;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DirectDebitAgg
{
    public static class DirectDebitFactory
    {
        public static DirectDebit CreateDirectDebit(string description, CustomerAccountType customerAccountType, decimal maximumCharge, int roundingType)
        {
            var item = new DirectDebit();
            item.GenerateNewIdentity();
            item.Description = description;
            item.CustomerAccountType = customerAccountType;
            item.MaximumCharge = maximumCharge;
            // Narrowed to byte, so only 0 to 255 is stored as passed.
            item.RoundingType = (byte)roundingType;
            item.CreatedDate = DateTime.Now;
            return item;
        }
    }
}
