/*
 * Query specifications for loan case history: DefaultSpec accepts every entry through
 * TrueSpecification, and LoanCaseHistoryWithLoanCaseId keeps only the entries of one loan case.
 */
#region

using System;
using Domain.Seedwork.Specification;

#endregion

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseHistoryAgg
{
    public static class LoanCaseHistorySpecifications
    {
        public static Specification<LoanCaseHistory> DefaultSpec()
        {
            Specification<LoanCaseHistory> specification = new TrueSpecification<LoanCaseHistory>();

            //No default option seen here

            return specification;
        }

        public static Specification<LoanCaseHistory> LoanCaseHistoryWithLoanCaseId(Guid loanCaseId)
        {
            // Guid.Empty is not rejected; it matches only entries whose LoanCaseId is empty.
            return new DirectSpecification<LoanCaseHistory>(x => x.LoanCaseId == loanCaseId);
        }
    }
}
