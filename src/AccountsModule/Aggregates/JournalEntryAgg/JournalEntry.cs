using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.JournalAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.JournalEntryAgg
{
    /// <summary>
    /// One line of a Journal: an amount on a ledger account (ChartOfAccountId) and, optionally, a
    /// customer account. Bank reconciliation entries may point at it.
    /// </summary>
    public class JournalEntry : Entity
    {
        public Guid JournalId { get; set; }
        public virtual Journal Journal { get; private set; }
        public Guid ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }
        public Guid? CustomerAccountId { get; set; }
        public virtual CustomerAccount CustomerAccount { get; private set; }
        /// <summary>
        /// JournalExtensions.CreateCacheKey reads it, but nothing in this library computes it.
        /// </summary>
        public string IntegrityHash { get; set; }
        /// <summary>
        /// ReferenceType and ReferenceId are nullable and are not linked by any navigation.
        /// </summary>
        public byte? ReferenceType { get; set; }
        public Guid? ReferenceId { get; set; }
        public decimal Amount { get; set; }
        public DateTime? ValueDate { get; set; }
        public string Remarks { get; set; }
    }
}
