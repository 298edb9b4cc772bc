/*
 * Creates a navigation item with a generated identity, copies each argument unchanged onto the
 * matching property, and stamps CreatedDate with local time.
 */
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.ModuleNavigationItemAgg
{
    using Infrastructure.Crosscutting.Framework.Utils;
    public static class ModuleNavigationItemFactory
    {
        public static ModuleNavigationItem CreateModuleNavigationItem(Guid moduleId, string moduleDescription, int itemCode, string itemDescription, int parentItemCode, string parentItemDescription)
        {
            var moduleNavigationItem = new ModuleNavigationItem();
            moduleNavigationItem.GenerateNewIdentity();
                      
            moduleNavigationItem.ModuleId = moduleId;
            moduleNavigationItem.ModuleDescription = moduleDescription;
            moduleNavigationItem.ItemCode = itemCode;
            moduleNavigationItem.ItemDescription = itemDescription;
            // The parent is stored as a code and description pair, not as a reference, so nothing
            // here checks that parentItemCode names an existing item.
            moduleNavigationItem.ParentItemCode = parentItemCode;
            moduleNavigationItem.ParentItemDescription = parentItemDescription;
            
            moduleNavigationItem.CreatedDate = DateTime.Now;

            return moduleNavigationItem;
        }
    }
}
