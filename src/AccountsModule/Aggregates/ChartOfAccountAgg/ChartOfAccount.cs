using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg
{
    /// <summary>
    /// A ledger account in the chart of accounts, arranged as a tree through ParentId.
    /// ChartOfAccountFactory builds root accounts and child accounts; a child takes its AccountType
    /// from its parent.
    /// </summary>
    public class ChartOfAccount : Entity
    {
        public string AccountName { get; set; }
        /// <summary>
        /// AccountType and AccountCategory hold ChartOfAccountType and ChartOfAccountCategory
        /// values, cast to short by the factory.
        /// </summary>
        public short AccountType { get; set; }
        public short AccountCategory { get; set; }
        public int AccountCode { get; set; }
        public string AccountReference { get; set; }
        public bool IsControlAccount { get; set; }
        public bool IsReconciliationAccount { get; set; }
        public bool PostAutomaticallyOnly { get; set; }
        public bool IsConfidential { get; set; }
        /// <summary>
        /// CostDistributionRuleId and CurrencyId are null for none; the factory maps Guid.Empty to
        /// null.
        /// </summary>
        public Guid? CostDistributionRuleId { get; set; }
        public Guid? CurrencyId { get; set; }

        public Guid? ParentId { get; set; }
        public virtual ChartOfAccount Parent { get; private set; }

        /// <summary>
        /// Links the account under its parent; a null parent makes it a root.
        /// </summary>
        public void SetParentChartOfAccount(ChartOfAccount parent)
        {
            Parent = parent;
            ParentId = parent == null ? (Guid?)null : parent.Id;
        }
    }
}
