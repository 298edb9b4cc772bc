/*
 * Supplies query specifications for LoanCaseVoluntaryDeductible: DefaultSpec matches every row,
 * and the other keeps only deductibles whose LoanCaseId equals the given id exactly.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseVoluntaryDeductibleAgg
{
    public static class LoanCaseVoluntaryDeductibleSpecifications
    {
        public static Specification<LoanCaseVoluntaryDeductible> DefaultSpec()
        {
            return new TrueSpecification<LoanCaseVoluntaryDeductible>();
        }

        public static Specification<LoanCaseVoluntaryDeductible> LoanCaseVoluntaryDeductibleWithLoanCaseId(Guid loanCaseId)
        {
            return new DirectSpecification<LoanCaseVoluntaryDeductible>(x => x.LoanCaseId == loanCaseId);
        }
    }
}
