/*
 * Builds a SystemPermissionTypeInRole by calling GenerateNewIdentity on a new instance, copying
 * the permission type and role name as given, and stamping CreatedDate with the local clock.
 */
using System;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.SystemPermissionTypeInRoleAgg;


namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.SystemPermissionTypeInRoleAgg
{
    public static class SystemPermissionTypeInRoleFactory
    {
        public static SystemPermissionTypeInRole CreateSystemPermissionTypeInRole(int systemPermissionType, string roleName)
        {
            var instance = new SystemPermissionTypeInRole();

            // The identity is generated before any field is set, and the arguments get no null or
            // range check.
            instance.GenerateNewIdentity();

            instance.SystemPermissionType = systemPermissionType;
            instance.RoleName = roleName;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
