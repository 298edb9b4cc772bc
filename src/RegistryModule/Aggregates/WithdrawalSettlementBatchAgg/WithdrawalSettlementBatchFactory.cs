/*
 * Creates a withdrawal settlement batch with a new identity, the given branch, category, reference
 * and priority, stamped with the local time; BatchNumber and Status are left at 0.
 */
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalSettlementBatchAgg
{
    public static class WithdrawalSettlementBatchFactory
    {
        public static WithdrawalSettlementBatch CreateWithdrawalSettlementBatch(Guid branchId, int category, string reference, int priority)
        {
            var withdrawalSettlementBatch = new WithdrawalSettlementBatch();
            withdrawalSettlementBatch.GenerateNewIdentity();

            withdrawalSettlementBatch.BranchId = branchId;
            withdrawalSettlementBatch.Category = category;
            withdrawalSettlementBatch.Reference = reference;
            // The int is narrowed to a byte; in an unchecked context 256 becomes 0 and 300 becomes
            // 44.
            withdrawalSettlementBatch.Priority = (byte)priority;
            withdrawalSettlementBatch.CreatedDate = DateTime.Now;

            return withdrawalSettlementBatch;
        }
    }
}
