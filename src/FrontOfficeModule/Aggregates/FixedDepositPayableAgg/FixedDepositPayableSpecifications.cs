/*
 * Supplies query specifications for FixedDepositPayable: one that matches every record, and one
 * that matches the payables linked to a given fixed deposit.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.FixedDepositPayableAgg
{
    public static class FixedDepositPayableSpecifications
    {
        public static Specification<FixedDepositPayable> DefaultSpec()
        {
            return new TrueSpecification<FixedDepositPayable>();
        }

        public static Specification<FixedDepositPayable> FixedDepositPayableWithFixedDepositId(System.Guid fixedDepositId)
        {
            // Guid.Empty is not treated as "no filter" here; it matches only rows whose
            // FixedDepositId is empty.
            return new DirectSpecification<FixedDepositPayable>(c => c.FixedDepositId == fixedDepositId);
        }
    }
}
