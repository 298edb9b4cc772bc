/*
 * Creates a settlement batch entry with a new identity that ties the given notification to the
 * given batch, recording the reference and a creation time from the local clock.
 */
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalSettlementBatchEntryAgg
{
    public static class WithdrawalSettlementBatchEntryFactory
    {
        public static WithdrawalSettlementBatchEntry CreateWithdrawalSettlementBatchEntry(Guid withdrawalSettlementBatchId, Guid withdrawalNotificationId, string reference)
        {
            var withdrawalSettlementBatchEntry = new WithdrawalSettlementBatchEntry();
            withdrawalSettlementBatchEntry.GenerateNewIdentity();

            withdrawalSettlementBatchEntry.WithdrawalSettlementBatchId = withdrawalSettlementBatchId;
            withdrawalSettlementBatchEntry.WithdrawalNotificationId = withdrawalNotificationId;
            withdrawalSettlementBatchEntry.Reference = reference;
            // Status is not set here and stays 0; CreatedDate feeds the day-count cap in
            // QueableWithdrawalSettlementBatchEntries.
            withdrawalSettlementBatchEntry.CreatedDate = DateTime.Now;

            return withdrawalSettlementBatchEntry;
        }
    }
}
