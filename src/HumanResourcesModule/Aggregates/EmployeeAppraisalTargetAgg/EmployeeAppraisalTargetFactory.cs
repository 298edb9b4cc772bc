/*
 * Builds an appraisal target with a fresh identity, the given optional parent id, type codes
 * narrowed to bytes and a local-clock creation time. Description and Depth keep their defaults of
 * null and 0.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAppraisalTargetAgg
{
    public static class EmployeeAppraisalTargetFactory
    {
        public static EmployeeAppraisalTarget CreateEmployeeAppraisalTarget(Guid? parentId, int type, int answerType)
        {
            var employeeAppraisalTarget = new EmployeeAppraisalTarget();
            employeeAppraisalTarget.GenerateNewIdentity();
            employeeAppraisalTarget.ParentId = parentId;
            // In the default unchecked context the cast keeps only the low byte, so a type of 256
            // becomes 0 and 300 becomes 44.
            employeeAppraisalTarget.Type = (byte)type;
            employeeAppraisalTarget.AnswerType = (byte)answerType;

            employeeAppraisalTarget.CreatedDate = DateTime.Now;

            return employeeAppraisalTarget;
        }
    }
}
