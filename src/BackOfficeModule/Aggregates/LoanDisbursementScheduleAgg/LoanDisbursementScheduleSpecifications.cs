/*
 * Query predicates over LoanDisbursementSchedule: DefaultSpec matches every row, and the second
 * predicate keeps only rows whose LoanDisbursementQueueId equals the given id.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementScheduleAgg
{
    public static class LoanDisbursementScheduleSpecifications
    {
        public static Specification<LoanDisbursementSchedule> DefaultSpec()
        {
            Specification<LoanDisbursementSchedule> specification = new TrueSpecification<LoanDisbursementSchedule>();
            return specification;
        }

        public static Specification<LoanDisbursementSchedule> LoanDisbursementScheduleWithLoanDisbursementQueueId(Guid loanDisbursementQueueId)
        {
            // An empty Guid is compared literally rather than treated as no filter.
            return new DirectSpecification<LoanDisbursementSchedule>(c => c.LoanDisbursementQueueId == loanDisbursementQueueId);
        }
    }
}
