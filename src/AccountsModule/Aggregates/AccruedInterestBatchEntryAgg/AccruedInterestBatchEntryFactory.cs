using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AccruedInterestBatchEntryAgg
{
    /// <summary>
    /// Defines the <see cref="AccruedInterestBatchEntryFactory" />
    /// </summary>
    public static class AccruedInterestBatchEntryFactory
    {
        /// <summary>
        /// The CreateAccruedInterestBatchEntry
        /// </summary>
        /// <param name="accruedInterestBatchId">The accruedInterestBatchId<see cref="Guid"/></param>
        /// <param name="customerAccountId">The customerAccountId<see cref="Guid"/></param>
        /// <param name="yield">The yield<see cref="decimal"/></param>
        /// <returns>The <see cref="AccruedInterestBatchEntry"/></returns>
        public static AccruedInterestBatchEntry CreateAccruedInterestBatchEntry(Guid accruedInterestBatchId, Guid customerAccountId, decimal yield)
        {
            AccruedInterestBatchEntry item = new AccruedInterestBatchEntry();
            // The identity is generated here, before the entry is returned, so callers can refer
            // to the entry's Id before it is saved.
            item.GenerateNewIdentity();
            item.AccruedInterestBatchId = accruedInterestBatchId;
            item.CustomerAccountId = customerAccountId;
            item.Yield = yield;
            // CreatedDate uses local time; the queue specification later compares it to the
            // database date, so the two clocks should agree.
            item.CreatedDate = DateTime.Now;
            return item;
        }
    }
}
