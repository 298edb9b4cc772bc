/*
 * Builds a PerformanceMeasure with a new identity, the given appraisal period and objective ids,
 * the text fields, weight, answer type and a local-time CreatedDate.
 */
using System;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.PerformanceMeasureAgg
{
    public static class PerformanceMeasureFactory
    {
        public static PerformanceMeasure CreatePerformanceMeasure(Guid employeeAppraisalPeriodId, Guid performanceObjectiveId, string description, string target, double weight, byte answerType)
        {
            var performanceMeasure = new PerformanceMeasure();
            performanceMeasure.GenerateNewIdentity();

            performanceMeasure.EmployeeAppraisalPeriodId = employeeAppraisalPeriodId;
            performanceMeasure.PerformanceObjectiveId = performanceObjectiveId;
            performanceMeasure.Description = description;
            performanceMeasure.Target = target;
            // Weight is stored as passed: no range check and no check against sibling weights is
            // made here, so zero or negative values pass through.
            performanceMeasure.Weight = weight;
            performanceMeasure.AnswerType = answerType;
            performanceMeasure.CreatedDate = DateTime.Now;

            return performanceMeasure;
        }
    }
}
