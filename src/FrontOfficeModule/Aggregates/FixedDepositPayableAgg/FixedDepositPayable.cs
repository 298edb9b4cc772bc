using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.FixedDepositPayableAgg
{
    /// <summary>
    /// A payable recorded against a fixed deposit for a customer account, with optional partial
    /// principal and interest offsets and their math expressions.
    /// </summary>
    public class FixedDepositPayable : Entity
    {
        public Guid FixedDepositId { get; set; }
        public Guid CustomerAccountId { get; set; }
        /// <summary>
        /// Null leaves the offset unset; both offsets are stored as passed to the factory.
        /// </summary>
        public decimal? PartialPrincipalOffset { get; set; }
        public decimal? PartialInterestOffset { get; set; }
        public string PartialPrincipalOffsetMathExpression { get; set; }
        public string PartialInterestOffsetMathExpression { get; set; }
    }
}
