using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelReconciliationEntryAgg
{
    public class AlternateChannelReconciliationEntry : Entity
    {
        public Guid AlternateChannelReconciliationPeriodId { get; set; }
        public Guid? CustomerAccountId { get; set; }
        public virtual CustomerAccount CustomerAccount { get; private set; }
        public string PrimaryAccountNumber { get; set; }
        public string SystemTraceAuditNumber { get; set; }
        public string RetrievalReferenceNumber { get; set; }
        public decimal Amount { get; set; }
        public string Reference { get; set; }
        public string Remarks { get; set; }
        public DateTime? TransactionDate { get; set; }
    }
}
