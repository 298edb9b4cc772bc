/*
 * Links one withdrawal notification to a settlement batch, with its own reference, a byte Status
 * and an ExceptionMessage text; QueableWithdrawalSettlementBatchEntries picks up Pending entries
 * whose batch is Authorized.
 */
using System;
using Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalNotificationAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalSettlementBatchAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalSettlementBatchEntryAgg
{
    public class WithdrawalSettlementBatchEntry : Entity
    {
        public Guid WithdrawalSettlementBatchId { get; set; }
        public virtual WithdrawalSettlementBatch WithdrawalSettlementBatch { get; private set; }
        public Guid WithdrawalNotificationId { get; set; }
        public virtual WithdrawalNotification WithdrawalNotification { get; private set; }
        public string Reference { get; set; }
        public byte Status { get; set; }
        public string ExceptionMessage { get; set; }
    }
}
