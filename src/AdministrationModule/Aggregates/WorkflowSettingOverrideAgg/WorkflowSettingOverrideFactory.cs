/*
 * Creates a WorkflowSettingOverride for an employee and permission type with a new identity,
 * copies each flag and the departmental approval count unchanged, and stamps the local time as
 * CreatedDate.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowSettingOverrideAgg
{
    public static class WorkflowSettingOverrideFactory
    {
        public static WorkflowSettingOverride CreateWorkflowSettingOverride(Guid employeeId,
          int systemPermissionType, bool requireBiometrics, bool bypassRoleBasedApprovalLevels,
          bool enforceRoleBasedApprovalAfterDepartmentalLevels, int requiredDepartmentalApprovals)
        {
            var item = new WorkflowSettingOverride();
            item.GenerateNewIdentity();
            // Nothing here stops a second override for the same employee and permission type;
            // WithEmployeeIdSystemPermissionType can check for one first.
            item.EmployeeId = employeeId;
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
