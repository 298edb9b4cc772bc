/*
 * Specifications for WorkflowSettingOverride: a match-all default, and a lookup of an employee's
 * override for one permission type that matches no rows when the employee has no override.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowSettingOverrideAgg
{
    public static class WorkflowSettingOverrideSpecifications
    {
        public static Specification<WorkflowSettingOverride> DefaultSpec()
        {
            Specification<WorkflowSettingOverride> specification = new TrueSpecification<WorkflowSettingOverride>();
            return specification;
        }

        public static Specification<WorkflowSettingOverride> WithEmployeeIdSystemPermissionType(Guid employeeId, int systemPermissionType)
        {
            var spec = new DirectSpecification<WorkflowSettingOverride>(x => x.EmployeeId == employeeId && x.SystemPermissionType == systemPermissionType);
            return spec;
        }
    }
}
