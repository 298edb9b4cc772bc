/*
 * Specifications for InventoryPackageType queries: DefaultSpec matches everything, and the
 * full-text search starts from it and narrows by text.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.InventoryPackageTypeAgg
{
    public static class InventoryPackageTypeSpecifications
    {
        public static Specification<InventoryPackageType> DefaultSpec()
        {
            Specification<InventoryPackageType> specification = new TrueSpecification<InventoryPackageType>();
            return specification;
        }

        public static Specification<InventoryPackageType> InventoryPackageTypeFullText(string text)
        {
            Specification<InventoryPackageType> specification = DefaultSpec();

            // Null, empty or whitespace text returns the always-true spec; otherwise a row matches
            // when its Description or Remarks contains the text, e.g. "box" matches a Description
            // of "Carton box".
            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec1 = new DirectSpecification<InventoryPackageType>(c => c.Description.Contains(text));
                var spec2 = new DirectSpecification<InventoryPackageType>(c => c.Remarks.Contains(text));

                specification &= spec1 | spec2;
            }

            return specification;
        }
    }
}
