using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionSplitAgg
{
    /// <summary>
    /// One split of a commission: a description, a Percentage, the ledger account
    /// (ChartOfAccountId) it is assigned to, and a Leviable flag. Neither key has a navigation.
    /// </summary>
    public class CommissionSplit : Entity
    {
        public Guid CommissionId { get; set; }
        public Guid ChartOfAccountId { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Stored as given; nothing here checks its range or that a commission's splits total 100.
        /// </summary>
        public double Percentage { get; set; }
        public bool Leviable { get; set; }
    }
}
