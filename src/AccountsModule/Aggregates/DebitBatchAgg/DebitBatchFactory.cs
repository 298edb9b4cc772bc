/*
 * Builds a new DebitBatch with a fresh identity, the given type, branch and reference, and a
 * local-time CreatedDate.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DebitBatchAgg
{
    public static class DebitBatchFactory
    {
        public static DebitBatch CreateDebitBatch(Guid debitTypeId, Guid branchId, string reference, int priority)
        {
            var item = new DebitBatch();
            item.GenerateNewIdentity();
            item.DebitTypeId = debitTypeId;
            item.BranchId = branchId;
            item.Reference = reference;
            // Narrowed to byte, so only 0 to 255 keeps its value; in an unchecked context 300
            // would store 44.
            item.Priority = (byte)priority;
            item.CreatedDate = DateTime.Now;
            return item;
        }
    }
}
