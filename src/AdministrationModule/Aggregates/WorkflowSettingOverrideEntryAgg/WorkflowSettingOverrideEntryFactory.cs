/*
 * Creates a WorkflowSettingOverrideEntry under an override with a new identity, the given role
 * name, approver count and priority, and the local time as CreatedDate.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowSettingOverrideEntryAgg
{
    public static class WorkflowSettingOverrideEntryFactory
    {
        public static WorkflowSettingOverrideEntry CreateSystemPermissionTypeInRoleOverride(Guid workflowSettingOverrideId,
            string roleName, int requiredApprovers, int approvalPriority)
        {
            var item = new WorkflowSettingOverrideEntry();

            item.GenerateNewIdentity();

            // Only the foreign key is set; the WorkflowSettingOverride navigation has a private
            // setter and is not assigned here.
            item.WorkflowSettingOverrideId = workflowSettingOverrideId;
            item.RoleName = roleName;
            item.RequiredApprovers = requiredApprovers;
            item.ApprovalPriority = approvalPriority;
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
