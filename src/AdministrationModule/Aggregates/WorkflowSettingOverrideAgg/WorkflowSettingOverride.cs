/*
 * Per-employee version of WorkflowSetting: the same biometrics, role-level and
 * departmental-approval fields, keyed by EmployeeId and SystemPermissionType, with a read-only
 * Employee navigation.
 */
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowSettingOverrideAgg
{
    public class WorkflowSettingOverride : Entity
    {
        public Guid EmployeeId { get; set; }
        public virtual Employee Employee { get; private set; }
        public int SystemPermissionType { get; set; }
        public bool RequireBiometrics { get; set; }
        public bool BypassRoleBasedApprovalLevels { get; set; }
        public bool EnforceRoleBasedApprovalAfterDepartmentalLevels { get; set; }
        public int RequiredDepartmentalApprovals { get; set; }
    }
}
