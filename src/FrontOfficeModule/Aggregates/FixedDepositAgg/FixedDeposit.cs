using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.FixedDepositAgg
{
    public class FixedDeposit : Entity
    {
        public Guid? FixedDepositTypeId { get; set; }
        public Guid BranchId { get; set; }
        public Guid CustomerAccountId { get; set; }
        public byte Category { get; set; }
        public byte MaturityAction { get; set; }
        public decimal Value { get; set; }
        public int Term { get; set; }
        public double Rate { get; set; }
        public string Remarks { get; set; }
        public string RecruitedBy { get; set; }
    }
}
