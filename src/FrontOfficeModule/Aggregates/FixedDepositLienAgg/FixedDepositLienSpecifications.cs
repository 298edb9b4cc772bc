/*
 * Supplies specifications for finding FixedDepositLien records: all liens, or the liens tied to
 * one fixed deposit or to one loan case.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.FixedDepositLienAgg
{
    public static class FixedDepositLienSpecifications
    {
        public static Specification<FixedDepositLien> DefaultSpec()    
        {
            Specification<FixedDepositLien> spec = new TrueSpecification<FixedDepositLien>();

            return spec;
        }

        /// <summary>
        /// Returns a DirectSpecification on FixedDepositId alone, not combined with DefaultSpec.
        /// </summary>
        public static Specification<FixedDepositLien> FixedDepositLienWithFixedDepositId(Guid fixedDepositId)
        {
            DirectSpecification<FixedDepositLien> fixeddepositIDSpecs =
                new DirectSpecification<FixedDepositLien>(c => c.FixedDepositId == fixedDepositId);

            return fixeddepositIDSpecs;
        }

        /// <summary>
        /// Matches on LoanCaseId, which gives every lien recorded against one loan case.
        /// </summary>
        public static Specification<FixedDepositLien> FixedDepositLienWithLoanCaseId(Guid loanCaseId)
        {
            DirectSpecification<FixedDepositLien> fixedDepositLoanCaseLienIDSpecs =
                new DirectSpecification<FixedDepositLien>(c => c.LoanCaseId == loanCaseId);

            return fixedDepositLoanCaseLienIDSpecs;
        }
    }
}
