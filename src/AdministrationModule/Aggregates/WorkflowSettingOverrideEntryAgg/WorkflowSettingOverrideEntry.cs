/*
 * Per-role rule within a WorkflowSettingOverride, holding a role name, approver count and approval
 * priority, linked by WorkflowSettingOverrideId the same way WorkflowSettingEntry links to its
 * setting.
 */
using Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowSettingOverrideAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowSettingOverrideEntryAgg
{
    public class WorkflowSettingOverrideEntry : Entity
    {
        public Guid WorkflowSettingOverrideId { get; set; }
        public virtual WorkflowSettingOverride WorkflowSettingOverride { get; private set; }
        public string RoleName { get; set; }
        public int RequiredApprovers { get; set; }
        public int ApprovalPriority { get; set; }
    }
}
