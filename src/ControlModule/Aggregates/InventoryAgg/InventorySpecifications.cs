/*
 * Specifications for Inventory queries: a full-text search over the linked item register entry
 * that can be combined with a below-reorder-level filter, and an exact lookup by item register id.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.InventoryAgg
{
    public static class InventorySpecifications
    {
        public static Specification<Inventory> DefaultSpec()
        {
            Specification<Inventory> specification = new TrueSpecification<Inventory>();
            return specification;
        }

        public static Specification<Inventory> InventoryFullText(string text, bool showBelowReorderLevel)
        {
            Specification<Inventory> specification = DefaultSpec();

            // Text matches if either ItemRegister.Description or ItemRegister.Remarks contains it.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec1 = new DirectSpecification<Inventory>(c => c.ItemRegister.Description.Contains(text));
                var spec2 = new DirectSpecification<Inventory>(c => c.ItemRegister.Remarks.Contains(text));
                specification &= spec1 | spec2;
            }

            // This filter is AND-ed on independently of the text filter. The comparison is strict,
            // so a record with Quantity 4 and ReorderPoint 5 matches, but one with Quantity 5 does
            // not.
            if (showBelowReorderLevel)
            {
                var spec = new DirectSpecification<Inventory>(c => c.Quantity < c.ItemRegister.ReorderPoint);
                specification &= spec;
            }

            return specification;
        }

        public static ISpecification<Inventory> InventoryWithItemRegisterId(Guid itemRegisterId)
        {
            var spec = new DirectSpecification<Inventory>(x => x.ItemRegisterId == itemRegisterId);
            return spec;
        }
    }
}
