/*
 * A per-role rule within a WorkflowSetting: the role name, how many approvers it needs and its
 * approval priority, linked to the setting by WorkflowSettingId.
 */
using Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowSettingAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowSettingEntryAgg
{
    public class WorkflowSettingEntry : Entity
    {
        public Guid WorkflowSettingId { get; set; }
        public virtual WorkflowSetting WorkflowSetting { get; private set; }
        public string RoleName { get; set; }
        public int RequiredApprovers { get; set; }
        public int ApprovalPriority { get; set; }
    }
}
