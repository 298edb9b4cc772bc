/*
 * Specifications for WorkflowSetting: a match-all default, and an exact match on
 * SystemPermissionType that nothing here limits to a single row.
 */
using Domain.Seedwork.Specification;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.WorkflowSettingAgg
{
    public static class WorkflowSettingSpecifications
    {
        public static Specification<WorkflowSetting> DefaultSpec()
        {
            Specification<WorkflowSetting> specification = new TrueSpecification<WorkflowSetting>();
            return specification;
        }

        public static Specification<WorkflowSetting> WorkflowSettingBySystemPermissionType(int systemPermissionType)
        {
            var spec = new DirectSpecification<WorkflowSetting>(x => x.SystemPermissionType == systemPermissionType);
            return spec;
        }
    }
}
