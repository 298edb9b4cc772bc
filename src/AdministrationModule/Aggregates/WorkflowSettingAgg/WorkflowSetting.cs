/*
 * Approval settings for one system permission type: the biometrics requirement, role-based level
 * options, and the number of departmental approvals required.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowSettingAgg
{
    public class WorkflowSetting : Entity
    {
        public int SystemPermissionType { get; set; }
        public bool RequireBiometrics { get; set; }
        public bool BypassRoleBasedApprovalLevels { get; set; }
        public bool EnforceRoleBasedApprovalAfterDepartmentalLevels { get; set; }
        public int RequiredDepartmentalApprovals { get; set; }
    }
}
