/*
 * Creates a MenuInRole for a role and menu, with a new identity and a local-time CreatedDate.
 * Nothing here looks for an existing row with the same pair.
 */
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.MenuInRoleAgg
{
    /// <summary>
    /// Factory to create occurences of type MenuInRole
    /// </summary>
    public static class MenuInRoleFactory
    {
        public static MenuInRole CreateMenuInRole(Guid roleId, int menuId)
        {
            var entity = new MenuInRole();
            entity.GenerateNewIdentity();
            entity.RoleId = roleId;
            entity.MenuId = menuId;
            entity.CreatedDate = DateTime.Now;

            return entity;
        }
    }
}
