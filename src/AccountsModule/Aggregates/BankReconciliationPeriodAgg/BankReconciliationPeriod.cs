using System;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BankReconciliationPeriodAgg
{
    /// <summary>
    /// A bank reconciliation period for one ledger account (ChartOfAccountId): its Duration, the
    /// bank branch, account number and balance, and remarks. Bank reconciliation entries and
    /// discrepancies belong to it.
    /// </summary>
    public class BankReconciliationPeriod : Entity
    {
        /// <summary>
        /// A null ParentId marks a top-level period, the kind ParentBankReconciliationPeriods
        /// selects. Neither ParentId nor ChartOfAccountId has a navigation.
        /// </summary>
        public Guid? ParentId { get; set; }
        public Guid ChartOfAccountId { get; set; }
        public virtual Duration Duration { get; set; }
        public string BankBranchName { get; set; }
        public string BankAccountNumber { get; set; }
        public decimal BankAccountBalance { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// A plain int matched against the caller's value by BankReconciliationPeriodFullText; the
        /// factory does not set it, so a new period has 0.
        /// </summary>
        public int Status { get; set; }
    }
}
