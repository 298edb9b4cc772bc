using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelReconciliationEntryAgg
{
    /// <summary>
    /// A transaction line of an alternate channel reconciliation period: card number
    /// (PrimaryAccountNumber), trace and retrieval references, amount, optional customer account.
    /// </summary>
    public class AlternateChannelReconciliationEntry : Entity
    {
        /// <summary>
        /// Key of the period; this class declares no navigation to it.
        /// </summary>
        public Guid AlternateChannelReconciliationPeriodId { get; set; }
        /// <summary>
        /// Null when the entry has no customer account (the factory stores Guid.Empty as null); the
        /// customer-field searches never match such entries.
        /// </summary>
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
