/*
 * Stores a byte status and a decimal value for collateral against a loan case id. Unlike the other
 * types here, it does not derive from Entity.
 */
using Domain.Seedwork;
using System;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseAgg;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CollateralUtilizationHistoryAgg
{
    public class CollateralUtilizationHistory 
    {
        public Guid LoanCaseId { get; set; }
        public virtual LoanCase LoanCase { get; private set; }

        public byte CollateralStatus { get; set; }
        public decimal CollateralValue { get; set; }
    }
}
