using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.FixedDepositPayableAgg
{
    public class FixedDepositPayable : Entity
    {
        public Guid FixedDepositId { get; set; }
        public Guid CustomerAccountId { get; set; }
        public decimal? PartialPrincipalOffset { get; set; }
        public decimal? PartialInterestOffset { get; set; }
        public string PartialPrincipalOffsetMathExpression { get; set; }
        public string PartialInterestOffsetMathExpression { get; set; }
    }
}
