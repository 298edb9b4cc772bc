/*
 * Builds specifications for risk classification schedules: an unfiltered default, and a filter
 * that returns the schedules of one mode.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RiskClassificationScheduleAgg
{
    public static class RiskClassificationScheduleSpecifications
    {
        public static Specification<RiskClassificationSchedule> DefaultSpec()
        {
            Specification<RiskClassificationSchedule> specification = new TrueSpecification<RiskClassificationSchedule>();
            return specification;
        }

        /// <summary>
        /// Returns the interface type. Unlike the Guid.Empty guard in
        /// LoanAgingSpoolEntryWithLoanAgingSpoolId, an empty id is applied as is and matches only
        /// schedules whose mode id is empty.
        /// </summary>
        public static ISpecification<RiskClassificationSchedule> RiskClassificationScheduleWithRiskClassificationModeId(
            Guid riskClassificationModeId)
        {
            ISpecification<RiskClassificationSchedule> sp = new DirectSpecification<RiskClassificationSchedule>(x =>
                x.RiskClassificationModeId == riskClassificationModeId);

            return sp;
        }
    }
}
