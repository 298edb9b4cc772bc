/*
 * Specifications for WorkflowSettingEntry: all entries of a setting, one role's entry within a
 * setting, and all entries for a permission type.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowSettingEntryAgg
{
    public static class WorkflowSettingEntrySpecifications
    {
        public static Specification<WorkflowSettingEntry> WorkflowSettingId(Guid workflowSettingId)
        {
            var spec = new DirectSpecification<WorkflowSettingEntry>(m => m.WorkflowSettingId == workflowSettingId);

            return spec;
        }

        public static Specification<WorkflowSettingEntry> WorkflowSettingIdAndRoleName(Guid workflowSettingId, string roleName)
        {
            // RoleName is compared with ==, so case handling follows the database collation once
            // the query is translated.
            var spec = new DirectSpecification<WorkflowSettingEntry>(m => m.WorkflowSettingId == workflowSettingId && m.RoleName == roleName);

            return spec;
        }

        public static Specification<WorkflowSettingEntry> SystemPermissionType(int systemPermissionType)
        {
            // Matches through the WorkflowSetting navigation, joining each entry to its parent
            // setting's permission type.
            var spec = new DirectSpecification<WorkflowSettingEntry>(m => m.WorkflowSetting.SystemPermissionType == systemPermissionType);

            return spec;
        }
    }
}
