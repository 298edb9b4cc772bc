/*
 * Entity that pairs an integer system permission type with a role name and adds nothing to its
 * base Entity.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.SystemPermissionTypeInRoleAgg
{
    public class SystemPermissionTypeInRole : Entity
    {
        public int SystemPermissionType { get; set; }
        public string RoleName { get; set; }

        public SystemPermissionTypeInRole()
        {
        }
    }
}
