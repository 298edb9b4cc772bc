/*
 * Records one navigation item of a module by code and description, with its parent item's code and
 * description and the module's id and description held as plain values.
 */
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.ModuleNavigationItemAgg
{
    using Seedwork;
    using Infrastructure.Crosscutting.Framework.Utils;

    public class ModuleNavigationItem: Entity
    {
        public Guid ModuleId { get; set; }
        public string ModuleDescription { get; set; }
        public int ItemCode { get; set; }
        public string ItemDescription { get; set; }
        public int ParentItemCode { get; set; }
        public string ParentItemDescription { get; set; }

        public ModuleNavigationItem()
        {

        }
    }
}
