/*
 * Pairs one module navigation item, referenced by ModuleNavigationItemId, with a role named by a
 * plain string.
 */
namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.ModuleNavigationItemInRoleAgg
{
    using Seedwork;
    using ModuleNavigationItemAgg;
    using System;

    public class ModuleNavigationItemInRole : Entity
    {
        public Guid ModuleNavigationItemId { get; set; }
        public virtual ModuleNavigationItem ModuleNavigationItem { get; private set; }
        public string RoleName { get; set; }
        public ModuleNavigationItemInRole() { }
    }
}
