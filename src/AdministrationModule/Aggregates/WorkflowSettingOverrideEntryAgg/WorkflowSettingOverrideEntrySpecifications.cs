/*
 * Specifications for WorkflowSettingOverrideEntry: the entries of one override, one role's entry
 * within an override, and the entries of an employee's override for a given type.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowSettingOverrideEntryAgg
{
    public static class WorkflowSettingOverrideEntrySpecifications
    {
        public static Specification<WorkflowSettingOverrideEntry> WorkflowSettingOverrideId(Guid workflowSettingOverrideId)
        {
            var spec = new DirectSpecification<WorkflowSettingOverrideEntry>(m => m.WorkflowSettingOverrideId == workflowSettingOverrideId);

            return spec;
        }

        public static Specification<WorkflowSettingOverrideEntry> WorkflowSettingOverrideIdAndRoleName(Guid workflowSettingOverrideId, string roleName)
        {
            // RoleName uses plain equality, so case handling follows the database collation once
            // the query is translated.
            var spec = new DirectSpecification<WorkflowSettingOverrideEntry>(m => m.WorkflowSettingOverrideId == workflowSettingOverrideId && m.RoleName == roleName);

            return spec;
        }

        public static Specification<WorkflowSettingOverrideEntry> EmployeeIdAndWorkflowType(Guid employeeId, int workflowType)
        {
            // workflowType is compared against the parent override's SystemPermissionType through
            // the navigation property, so both the employee and the type are read from the joined
            // override row.
            var spec = new DirectSpecification<WorkflowSettingOverrideEntry>(m => m.WorkflowSettingOverride.EmployeeId == employeeId && m.WorkflowSettingOverride.SystemPermissionType == workflowType);

            return spec;
        }
    }
}
