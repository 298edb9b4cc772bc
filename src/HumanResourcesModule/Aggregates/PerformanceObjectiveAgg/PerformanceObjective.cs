/*
 * Represents an objective under a performance pillar, optionally assigned to an employee, with a
 * description and a lock flag.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.PerformancePillarAgg;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAgg;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.PerformanceObjectiveAgg
{
    public class PerformanceObjective : Entity
    {
        public Guid PerformancePillarId { get; set; }
        public virtual PerformancePillar PerformancePillar { get; private set; }
        /// <summary>
        /// Nullable, so an objective can have no employee. Employee-based specifications never
        /// match such an objective.
        /// </summary>
        public Guid? EmployeeId { get; set; }
        public virtual Employee Employee { get; private set; }
        public string Description { get; set; }
        /// <summary>
        /// Changed only by Lock and UnLock, which each leave an already matching flag untouched.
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
