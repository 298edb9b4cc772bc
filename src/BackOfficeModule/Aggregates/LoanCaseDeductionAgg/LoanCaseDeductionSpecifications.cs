/*
 * Supplies LoanCaseDeduction filters: an accept-all default and an exact match on LoanCaseId.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseDeductionAgg
{
    public static class LoanCaseDeductionSpecifications
    {
        /// <summary>
        /// Default Spec. accepts all.
        /// </summary>
        /// <returns></returns>
        public static Specification<LoanCaseDeduction> DefaultSpec()
        {
            Specification<LoanCaseDeduction> specification = new TrueSpecification<LoanCaseDeduction>();

            return specification;
        }

        /// <summary>
        /// LoanCaseDeductions with the specific LoanCaseId.
        /// </summary>
        /// <param name="loanCaseId"></param>
        /// <returns></returns>
        public static Specification<LoanCaseDeduction> LoanCaseDeductionWithLoanCaseId(Guid loanCaseId)
        {
            // This spec is returned on its own rather than ANDed with DefaultSpec. It selects only
            // deductions whose LoanCaseId equals the given id, and combining it with other specs
            // is left to the caller.
            Specification<LoanCaseDeduction> loanCaseDeductionSpec = new DirectSpecification<LoanCaseDeduction>(x => x.LoanCaseId == loanCaseId);

            return loanCaseDeductionSpec;
        }
    }
}
