/*
 * Supplies query specifications for LoanCaseRepayment: DefaultSpec matches every row, and the
 * other keeps only repayments whose LoanCaseId equals the given id exactly.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseRepaymentAgg
{
    public static class LoanCaseRepaymentSpecifications
    {
        public static Specification<LoanCaseRepayment> DefaultSpec()
        {
            return new TrueSpecification<LoanCaseRepayment>();
        }

        public static Specification<LoanCaseRepayment> LoanCaseRepaymentWithLoanCaseId(Guid loanCaseId)
        {
            return new DirectSpecification<LoanCaseRepayment>(x => x.LoanCaseId == loanCaseId);
        }
    }
}
