/*
 * Matches navigation items whose ItemCode equals the given code. Module is not part of the test,
 * so equal codes from different modules all match.
 */
namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.ModuleNavigationItemAgg
{
    using Seedwork;
    using Seedwork.Specification;
    using Infrastructure.Crosscutting.Framework.Utils;
    using System.Linq.Expressions;


    public static class ModuleNavigationItemSpecifications
    {
        public static Specification<ModuleNavigationItem> ModuleNavigationItemCode(int itemCode)
        {
            var spec = new DirectSpecification<ModuleNavigationItem>(m => m.ItemCode == itemCode);
            return spec;
        }
    }
}
