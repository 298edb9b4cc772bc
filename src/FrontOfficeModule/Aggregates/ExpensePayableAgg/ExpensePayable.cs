/*
 * Holds an expense payable: the branch and chart of account it belongs to, optional links to a
 * posting period, supplier, item register, customer account and cost center, and its voucher
 * number, type, total value, value date, remarks, status, audit and authorization details, and
 * document reference. Its ExpensePayableEntry lines are held in a lazily created set. Each link
 * pairs a Guid id with a virtual navigation property whose setter is private, so outside code
 * changes a link only by setting the id.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.SupplierAgg;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ExpensePayableEntryAgg;
using Domain.Seedwork;
using System;
using System.Collections.Generic;

#pragma warning disable 1591

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ExpensePayableAgg
{
    /// <summary>
    ///  Aggregate root class
    /// </summary>
    public class ExpensePayable : Entity
    {

        public System.Guid BranchId { get; set; }
        /// <summary>
        /// The navigation's setter is private, so assigning BranchId is how code changes the
        /// branch. The other navigation properties below follow the same pattern.
        /// </summary>
        public virtual Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg.Branch Branch { get; private set; }

        /// <summary>
        /// Nullable, like the other optional ids. The factory stores null here when given
        /// Guid.Empty.
        /// </summary>
        public System.Nullable<System.Guid> PostingPeriodId { get; set; }
        public virtual Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodAgg.PostingPeriod PostingPeriod { get; private set; }

        public System.Guid ChartOfAccountId { get; set; }
        public virtual Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg.ChartOfAccount ChartOfAccount { get; private set; }

        public System.Nullable<System.Guid> SupplierId { get; set; }
        public virtual Domain.MainBoundedContext.ControlModule.Aggregates.SupplierAgg.Supplier Supplier { get; private set; }

        public System.Nullable<System.Guid> ItemRegisterId { get; set; }
        public virtual Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg.ItemRegister ItemRegister { get; private set; }

        public System.Nullable<System.Guid> CustomerAccountId { get; set; }
        public virtual Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg.CustomerAccount CustomerAccount { get; private set; }

        public System.Nullable<System.Guid> CostCenterId { get; set; }
        public virtual Domain.MainBoundedContext.AccountsModule.Aggregates.CostCenterAgg.CostCenter CostCenter { get; private set; }

        /// <summary>
        /// The search specifications compare VoucherNumber with the search text when that text,
        /// after punctuation is stripped, parses as an int.
        /// </summary>
        public int VoucherNumber { get; set; }

        public int Type { get; set; }

        public decimal TotalValue { get; set; }

        public System.DateTime ValueDate { get; set; }

        public string Remarks { get; set; }

        /// <summary>
        /// ExpensePayablesWithStatus filters on this value. The entry specifications pick only
        /// entries whose parent has Status equal to BaseStatus.Audited. The factory does not set
        /// it, so a new payable starts at 0.
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// The factory sets none of the audit or authorization fields, so they stay null until
        /// assigned.
        /// </summary>
        public string AuditedBy { get; set; }
        public string AuditRemarks { get; set; }
        public Nullable<DateTime> AuditedDate { get; set; }
        public string AuthorizedBy { get; set; }
        public string AuthorizationRemarks { get; set; }
        public Nullable<DateTime> AuthorizedDate { get; set; }

        public string DocumentReferenceNumber { get; set; }

        #region Generated Fields

        private HashSet<Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ExpensePayableEntryAgg.ExpensePayableEntry> _expensePayableEntries;
        public virtual ICollection<Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ExpensePayableEntryAgg.ExpensePayableEntry> ExpensePayableEntries
        {
            // The getter creates an empty HashSet on first access, so ExpensePayableEntries is
            // never null and callers can add to it directly.
            get { return this._expensePayableEntries ?? (this._expensePayableEntries = new HashSet<Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ExpensePayableEntryAgg.ExpensePayableEntry>()); }
            // The private setter copies the given sequence into a new HashSet, which drops
            // duplicates under the set's equality comparison. Passing null throws from the HashSet
            // constructor.
            private set { this._expensePayableEntries  = new HashSet<Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ExpensePayableEntryAgg.ExpensePayableEntry>(value); }
        }

        #endregion
    }
}
