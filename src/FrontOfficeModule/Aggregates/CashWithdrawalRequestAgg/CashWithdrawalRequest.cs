using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.CashWithdrawalRequestAgg
{
    /// <summary>
    /// A request to withdraw cash at a branch, with its type, category, amount and descriptions,
    /// optionally linked to a customer account and to a ledger account.
    /// </summary>
    public class CashWithdrawalRequest : Entity
    {
        public Guid BranchId { get; set; }
        /// <summary>
        /// Both account keys are optional; the factory stores Guid.Empty as null for each.
        /// </summary>
        public Guid? CustomerAccountId { get; set; }
        public Guid? ChartOfAccountId { get; set; }
        public byte Type { get; set; }
        public byte Category { get; set; }
        public decimal Amount { get; set; }
        public string PrimaryDescription { get; set; }
        public string SecondaryDescription { get; set; }
        public string Reference { get; set; }
    }
}
