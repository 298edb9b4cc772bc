/*
 * Creates a RefundType with a fresh identity, description, ownership narrowed to a byte and the
 * current local time. Code and RecoverSundryArrearages are left at 0 and false.
 */
using System;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundTypeAgg
{
    public static class RefundTypeFactory
    {
        public static RefundType CreateRefundType(string description, int transactionOwnership)
        {
            var newRefundType = new RefundType();

            newRefundType.GenerateNewIdentity();            
            newRefundType.Description = description;
            // In an unchecked context the cast truncates silently, so 300 becomes 44.
            newRefundType.TransactionOwnership = (byte)transactionOwnership;
            newRefundType.CreatedDate = DateTime.Now;

            return newRefundType;
        }
    }
}
