using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.JournalAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.JournalEntryAgg
{
    /// <summary>
    /// One line of a JournalArchive: its ledger account, customer account, reference id and value
    /// date. Searched by archive, by customer account or reference id with dates, or by channel
    /// log.
    /// </summary>
    public class JournalEntryArchive : Entity
    {
        public Guid JournalArchiveId { get; set; }
        public virtual JournalArchive JournalArchive { get; private set; }
        public Guid ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }
        public Guid? CustomerAccountId { get; set; }
        public virtual CustomerAccount CustomerAccount { get; private set; }
        public Guid? ReferenceId { get; set; }
        public DateTime? ValueDate { get; set; }
    }
}
