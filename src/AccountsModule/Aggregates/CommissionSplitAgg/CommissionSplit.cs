using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionSplitAgg
{
    public class CommissionSplit : Entity
    {
        public Guid CommissionId { get; set; }
        public Guid ChartOfAccountId { get; set; }
        public string Description { get; set; }
        public double Percentage { get; set; }
        public bool Leviable { get; set; }
    }
}
