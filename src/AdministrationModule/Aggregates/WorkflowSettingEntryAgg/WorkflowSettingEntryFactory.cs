/*
 * Creates a WorkflowSettingEntry under a setting with a new identity, the given role name,
 * approver count and priority, and the local time as CreatedDate; none of these values is
 * validated.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowSettingEntryAgg
{
    public static class WorkflowSettingEntryFactory
    {
        public static WorkflowSettingEntry CreateWorkflowSettingEntry(Guid workflowSettingId,
            string roleName, int requiredApprovers, int approvalPriority)
        {
            var item = new WorkflowSettingEntry();

            item.GenerateNewIdentity();

            item.WorkflowSettingId = workflowSettingId;
            item.RoleName = roleName;
            item.RequiredApprovers = requiredApprovers;
            item.ApprovalPriority = approvalPriority;
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
