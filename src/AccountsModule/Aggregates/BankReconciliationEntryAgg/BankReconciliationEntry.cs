/*
 * One line of a bank reconciliation period, optionally tied to a journal entry, with remarks and a
 * Status byte that the specifications match against ReconciliationStatus.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.AccountsModule.Aggregates.BankReconciliationPeriodAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.JournalEntryAgg;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BankReconciliationEntryAgg
{
    /// <summary>
    /// Aggregate root
    /// </summary>
    public class BankReconciliationEntry : Entity
    {
        #region Constructors
        public BankReconciliationEntry()
        {

        }
        #endregion

        #region Properties
        public Guid BankReconciliationPeriodId { get; set; }

        public virtual BankReconciliationPeriod BankReconciliationPeriod
        {
            get;
            private set;
        }

        /// <summary>
        /// Nullable: an entry may carry no journal entry, and then every journal-based search
        /// filter fails to match it.
        /// </summary>
        public Guid? JournalEntryId { get; set; }

        public virtual JournalEntry JournalEntry
        {
            get;
            private set;
        }

        public string Remarks { get; set; }

        public byte Status { get; set; }
        #endregion
    }
}
