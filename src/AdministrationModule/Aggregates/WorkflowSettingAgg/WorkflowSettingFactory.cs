/*
 * Creates a WorkflowSetting with a new identity, copies each argument into the matching property,
 * and stamps the local time as CreatedDate.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowSettingAgg
{
    public static class WorkflowSettingFactory
    {
        public static WorkflowSetting CreateWorkflowSetting(int systemPermissionType, bool requireBiometrics, bool bypassRoleBasedApprovalLevels,
            bool enforceRoleBasedApprovalAfterDepartmentalLevels,
            int requiredDepartmentalApprovals)
        {
            var item = new WorkflowSetting();
            item.GenerateNewIdentity();
            // Nothing here stops two settings for the same permission type, though
            // WorkflowSettingBySystemPermissionType can look one up first.
            // RequiredDepartmentalApprovals is stored as given, including zero or negative values.
            item.SystemPermissionType = systemPermissionType;
            item.RequireBiometrics = requireBiometrics;
            item.BypassRoleBasedApprovalLevels = bypassRoleBasedApprovalLevels;
            item.EnforceRoleBasedApprovalAfterDepartmentalLevels = enforceRoleBasedApprovalAfterDepartmentalLevels;
            item.RequiredDepartmentalApprovals = requiredDepartmentalApprovals;
            item.CreatedDate = DateTime.Now;
            return item;
        }
    }
}
