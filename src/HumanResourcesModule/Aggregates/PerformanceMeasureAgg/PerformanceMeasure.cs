/*
 * Describes one performance measure that links an employee appraisal period to a performance
 * objective. It carries description and target text, a numeric weight, a byte answer type and a
 * lock flag.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAppraisalPeriodAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.PerformanceObjectiveAgg;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.PerformanceMeasureAgg
{
    public class PerformanceMeasure : Entity
    {
        /// <summary>
        /// Both foreign-key Guids have public setters while the navigation properties have private
        /// ones, so the links are changed through the Id properties.
        /// </summary>
        public Guid EmployeeAppraisalPeriodId { get; set; }
        public virtual EmployeeAppraisalPeriod EmployeeAppraisalPeriod { get; private set; }
        public Guid PerformanceObjectiveId { get; set; }
        public virtual PerformanceObjective PerformanceObjective { get; private set; }
        public string Description { get; set; }
        public string Target { get; set; }
        public double Weight { get; set; }
        public byte AnswerType { get; set; }
        /// <summary>
        /// Changed only by Lock and UnLock, each of which does nothing when the flag already holds
        /// its target value.
        /// </summary>
        public bool IsLocked { get; private set; }

        public void Lock()
        {
            if (IsLocked == false)
            {
                IsLocked = true;
            }
        }

        public void UnLock()
        {
            if (IsLocked == true)
            {
                IsLocked = false;
            }
        }
    }
}
