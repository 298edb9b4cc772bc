using System;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BankReconciliationPeriodAgg
{
    public class BankReconciliationPeriod : Entity
    {
        public Guid? ParentId { get; set; }
        public Guid ChartOfAccountId { get; set; }
        public virtual Duration Duration { get; set; }
        public string BankBranchName { get; set; }
        public string BankAccountNumber { get; set; }
        public decimal BankAccountBalance { get; set; }
        public string Remarks { get; set; }
        public int Status { get; set; }
    }
}
