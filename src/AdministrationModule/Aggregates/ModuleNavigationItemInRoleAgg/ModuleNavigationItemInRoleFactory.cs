/*
 * Creates an item-in-role link with a generated identity, the given item id and role name, and a
 * local-time CreatedDate. Neither value is checked, so Guid.Empty or null pass through.
 */
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.ModuleNavigationItemInRoleAgg
{
    using Infrastructure.Crosscutting.Framework.Utils;
    public static class ModuleNavigationItemInRoleFactory
    {
        public static ModuleNavigationItemInRole CreateModuleNavigationItemInRole(Guid moduleNavigationItemId, string roleName)
        {
            var moduleNavigationItem = new ModuleNavigationItemInRole();
            moduleNavigationItem.GenerateNewIdentity();

            moduleNavigationItem.ModuleNavigationItemId = moduleNavigationItemId;
            moduleNavigationItem.RoleName = roleName;
            moduleNavigationItem.CreatedDate = DateTime.Now;

            return moduleNavigationItem;
        }
    }
}
