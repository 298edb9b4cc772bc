/*
 * Predicates for LoanRequestHistory: DefaultSpec matches every entry, and the other selects all
 * entries of one loan request by exact id, with no ordering applied.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRequestHistoryAgg
{
    public static class LoanRequestHistorySpecifications
    {
        public static Specification<LoanRequestHistory> DefaultSpec()
        {
            Specification<LoanRequestHistory> specification = new TrueSpecification<LoanRequestHistory>();
            return specification;
        }

        public static Specification<LoanRequestHistory> LoanRequestHistoryWithLoanRequestId(Guid loanRequestId)
        {
            return new DirectSpecification<LoanRequestHistory>(x => x.LoanRequestId == loanRequestId);
        }
    }
}
