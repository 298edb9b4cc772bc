using System;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.PerformanceObjectiveAgg
{
    public static class PerformanceObjectiveFactory
    {
        /// <summary>
        /// As in CreateDesignation, Guid.Empty is mapped to null. The objective starts unlocked,
        /// with a local-time CreatedDate.
        /// </summary>
        public static PerformanceObjective CreatePerformanceObjective(Guid performancePillarId, Guid employeeId, string description)
        {
            var performanceObjective = new PerformanceObjective();
            performanceObjective.GenerateNewIdentity();

            performanceObjective.PerformancePillarId = performancePillarId;
            performanceObjective.EmployeeId = (employeeId != Guid.Empty) ? employeeId : (Guid?)null;
            performanceObjective.Description = description;
            performanceObjective.CreatedDate = DateTime.Now;

            return performanceObjective;
        }
    }
}
