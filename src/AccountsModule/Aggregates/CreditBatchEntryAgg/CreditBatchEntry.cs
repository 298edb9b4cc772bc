using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CreditBatchEntryAgg
{
    public class CreditBatchEntry : Entity
    {
        public Guid CreditBatchId { get; set; }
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
