/*
 * Supplies specifications for selecting performance measures: a match-all base, a description
 * substring search, and two employee-scoped filters. The employee-scoped filters compare against
 * the related PerformanceObjective's EmployeeId, because the measure holds no employee id of its
 * own.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.PerformanceMeasureAgg
{
    public static class PerformanceMeasureSpecifications
    {
        public static Specification<PerformanceMeasure> DefaultSpec()
        {
            Specification<PerformanceMeasure> performanceMeasureSpec = new TrueSpecification<PerformanceMeasure>();

            return performanceMeasureSpec;
        }
        public static Specification<PerformanceMeasure> FullText(string text)
        {
            Specification<PerformanceMeasure> performanceMeasureSpec = DefaultSpec();

            // Blank text keeps the match-all spec.
            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<PerformanceMeasure> description = new DirectSpecification<PerformanceMeasure>(c => c.Description.Contains(text));
                performanceMeasureSpec &= description;
            }

            return performanceMeasureSpec;
        }
        /// <summary>
        /// Get all PerformanceMeasure for the employee for the specified Period
        /// </summary>    
        public static Specification<PerformanceMeasure> EmployeeAppraisalPeriodWithEmployeeId(
            Guid employeeAppraisalPeriodId, Guid employeeId)
        {
            // Both conditions must hold: the measure belongs to the given appraisal period, and
            // its objective belongs to the employee. An objective whose EmployeeId is null never
            // equals a Guid, so such objectives never match.
            return new DirectSpecification<PerformanceMeasure>
                (x => x.EmployeeAppraisalPeriodId == employeeAppraisalPeriodId
                && x.PerformanceObjective.EmployeeId == employeeId);
        }

        public static Specification<PerformanceMeasure> PerformancePillarWithEmployeeId(
            Guid performancePillarId, Guid employeeId)
        {
            // Keeps measures whose objective sits under the given pillar and belongs to the
            // employee, and whose appraisal period has IsActive set. Measures from inactive
            // periods are left out even if the pillar and employee match.
            return new DirectSpecification<PerformanceMeasure>
                (x => x.PerformanceObjective.PerformancePillarId == performancePillarId
                && x.PerformanceObjective.EmployeeId == employeeId
                && x.EmployeeAppraisalPeriod.IsActive);
        }
    }
}
