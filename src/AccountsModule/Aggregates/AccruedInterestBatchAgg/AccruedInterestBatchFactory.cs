using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AccruedInterestBatchAgg
{
    /// <summary>
    /// Defines the <see cref="AccruedInterestBatchFactory" />
    /// </summary>
    public static class AccruedInterestBatchFactory
    {
        /// <summary>
        /// The CreateAccruedInterestBatch
        /// </summary>
        /// <param name="branchId">The branchId<see cref="Guid"/></param>
        /// <param name="customerAccountBalanceSpoolId">The customerAccountBalanceSpoolId<see cref="Guid"/></param>
        /// <param name="month">The month<see cref="int"/></param>
        /// <param name="reference">The reference<see cref="string"/></param>
        /// <param name="priority">The priority<see cref="int"/></param>
        /// <returns>The <see cref="AccruedInterestBatch"/></returns>
        public static AccruedInterestBatch CreateAccruedInterestBatch(Guid branchId, Guid customerAccountBalanceSpoolId, int month, string reference, int priority)
        {
            AccruedInterestBatch item = new AccruedInterestBatch();
            // The identity is assigned at creation so that entries can take this batch's Id as
            // their AccruedInterestBatchId before anything is saved.
            item.GenerateNewIdentity();
            item.BranchId = branchId;
            item.CustomerAccountBalanceSpoolId = customerAccountBalanceSpoolId;
            // The explicit byte cast does not throw outside a checked context, so a month value
            // outside 0–255 wraps silently (for example, 256 becomes 0). Callers must pass a value
            // in range.
            item.Month = (byte)month;
            item.Reference = reference;
            // Priority is narrowed to a byte in the same way and wraps if it exceeds 255.
            item.Priority = (byte)priority;
            item.CreatedDate = DateTime.Now;
            return item;
        }
    }
}
