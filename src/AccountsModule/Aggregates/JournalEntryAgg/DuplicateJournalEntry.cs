/*
 * Holds one line of a duplicate journal: an amount with an optional value date and remarks, posted
 * to a chart of account and optionally tied to a customer account and a typed reference. Each
 * relation is kept twice: as a Guid key the caller sets, and as a virtual navigation property with
 * a private setter that only the class itself or the persistence layer can fill.
 */
using System;
using Domain.Seedwork;
using System.Data.Entity;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.JournalAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.LoanProductAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.JournalEntryAgg
{
    public class DuplicateJournalEntry : Entity
    {
        #region Public Properties

        //Navigational Properties
        public Guid DuplicateJournalId { get; set; }
        public virtual DuplicateJournal DuplicateJournal { get; private set; }

        public Guid ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }

        /// <summary>
        /// Nullable, so an entry can post to the chart of account alone without naming any customer
        /// account.
        /// </summary>
        public Guid? CustomerAccountId { get; set; }
        public virtual CustomerAccount CustomerAccount { get; private set; }

        public byte? ReferenceType { get; set; }
        public Guid? ReferenceId { get; set; }

        public decimal Amount { get; set; }
        public DateTime? ValueDate { get; set; }
        public string Remarks { get; set; }
        public string IntegrityHash { get; set; }
        #endregion

        #region Constructors and Finalizers
        public DuplicateJournalEntry()
        {

        }
        #endregion
    }
}
