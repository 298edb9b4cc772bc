/*
 * Specifications for InventoryCategory queries: an always-true default, a search on description or
 * remarks, and a filter for top-level categories.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.InventoryCategoryAgg
{
    public static class InventoryCategorySpecifications
    {
        public static Specification<InventoryCategory> DefaultSpec()
        {
            Specification<InventoryCategory> specification = new TrueSpecification<InventoryCategory>();
            return specification;
        }

        public static Specification<InventoryCategory> InventoryCategoryFullText(string text)
        {
            Specification<InventoryCategory> specification = DefaultSpec();

            // Blank text keeps the always-true spec, so all categories match; otherwise a category
            // matches when its Description or Remarks contains the text.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec1 = new DirectSpecification<InventoryCategory>(c => c.Description.Contains(text));
                var spec2 = new DirectSpecification<InventoryCategory>(c => c.Remarks.Contains(text));

                specification &= spec1 | spec2;
            }

            return specification;
        }

        public static ISpecification<InventoryCategory> ParentInventoryCategories()
        {
            // Only categories whose ParentId is null match; their descendants are reached through
            // Children.
            ISpecification<InventoryCategory> spec = new DirectSpecification<InventoryCategory>(c => c.ParentId == null);
            return spec;
        } 
    }
}
