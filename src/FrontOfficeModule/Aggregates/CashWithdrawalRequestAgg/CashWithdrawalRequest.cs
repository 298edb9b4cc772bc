using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.CashWithdrawalRequestAgg
{
    public class CashWithdrawalRequest : Entity
    {
        public Guid BranchId { get; set; }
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
