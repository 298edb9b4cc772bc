/*
 * Predicates for LoanRequestAttachedLoan: DefaultSpec matches all rows, and
 * AttachedLoanWithLoanRequestId selects the accounts linked to one loan request by exact id.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRequestAttachedLoanAgg
{
    public static class LoanRequestAttachedLoanSpecifications
    {
        public static Specification<LoanRequestAttachedLoan> DefaultSpec()
        {
            Specification<LoanRequestAttachedLoan> specification = new TrueSpecification<LoanRequestAttachedLoan>();
            return specification;
        }

        public static Specification<LoanRequestAttachedLoan> AttachedLoanWithLoanRequestId(Guid loanRequestId)
        {
            // Guid.Empty is compared literally, not treated as no filter.
            return new DirectSpecification<LoanRequestAttachedLoan>(c => c.LoanRequestId == loanRequestId);
        }
    }
}
