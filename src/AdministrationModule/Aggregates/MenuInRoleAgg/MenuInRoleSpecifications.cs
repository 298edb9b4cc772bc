/*
 * Provides MenuInRole filters by role, by menu, or by both together. The combined filter matches
 * only rows where both the role id and the menu id are equal to the arguments.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.MenuInRoleAgg
{
    public static class MenuInRoleSpecifications
    {
        public static Specification<MenuInRole> MenuInRoleWithRole(Guid roleId)
        {
            return new DirectSpecification<MenuInRole>(m => m.RoleId == roleId);
        }

        public static Specification<MenuInRole> MenuInRoleWithMenu(int menuId)
        {
            return new DirectSpecification<MenuInRole>(m => m.MenuId == menuId);
        }

        public static Specification<MenuInRole> MenuInRoleWithRoleAndMenu(Guid roleId, int menuId)
        {
            return new DirectSpecification<MenuInRole>(m => m.RoleId == roleId && m.MenuId == menuId);
        }
    }
}
