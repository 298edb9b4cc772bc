using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CreditBatchEntryAgg
{
    /// <summary>
    /// One line of a credit batch (CreditBatchId): principal, interest, balance, beneficiary and
    /// reference. It may name a customer account, a ledger account, a cost centre and a ParentId.
    /// </summary>
    public class CreditBatchEntry : Entity
    {
        public Guid CreditBatchId { get; set; }
        /// <summary>
        /// The four optional keys are null when not given (the factory turns Guid.Empty into null).
        /// None has a navigation, and nothing here says what ParentId points to.
        /// </summary>
        public Guid? ParentId { get; set; }
        public Guid? CustomerAccountId { get; set; }
        public Guid? ChartOfAccountId { get; set; }
        public Guid? CostCenterId { get; set; }
        public decimal Principal { get; set; }
        public decimal Interest { get; set; }
        public decimal Balance { get; set; }
        public string Beneficiary { get; set; }
        public string Reference { get; set; }
    }
}
