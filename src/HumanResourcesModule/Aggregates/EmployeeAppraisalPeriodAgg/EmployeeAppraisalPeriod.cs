using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAppraisalPeriodAgg
{
    /// <summary>
    /// An employee appraisal period; each performance measure belongs to one. It declares only the
    /// IsActive flag.
    /// </summary>
    public class EmployeeAppraisalPeriod : Entity
    {
        /// <summary>
        /// PerformanceMeasureSpecifications.PerformancePillarWithEmployeeId keeps only measures of
        /// active periods.
        /// </summary>
        public bool IsActive { get; set; }
    }
}
