/*
 * Links a role, through its Guid key and navigation property, to a menu identified by an integer,
 * so each row records one role and menu pairing.
 */
using System;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.RoleAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.MenuInRoleAgg
{
    /// <summary>
    /// A MenuInRole aggregate
    /// </summary>
    public class MenuInRole : Entity
    {
        public MenuInRole()
        { }

        public Guid RoleId { get; set; }

        public virtual Role Role { get; private set; }

        public int MenuId { get; set; }
    }
}
