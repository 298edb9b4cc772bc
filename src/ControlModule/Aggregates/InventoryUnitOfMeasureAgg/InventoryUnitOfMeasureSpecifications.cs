/*
 * Builds query specifications for units of measure, starting from a match-all specification and
 * narrowing it by description text.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.InventoryUnitOfMeasureAgg
{
    public static class InventoryUnitOfMeasureSpecifications
    {
        public static Specification<InventoryUnitOfMeasure> DefaultSpec()
        {
            return new TrueSpecification<InventoryUnitOfMeasure>();
        }

        public static Specification<InventoryUnitOfMeasure> InventoryUnitOfMeasureFullText(string text)
        {
            Specification<InventoryUnitOfMeasure> specification = DefaultSpec();

            // Null, empty or whitespace text leaves the match-all specification, so every unit
            // matches; otherwise only descriptions containing the text do.
            if (!String.IsNullOrWhiteSpace(text))
            {
                var specificationDescription = new DirectSpecification<InventoryUnitOfMeasure>(c =>c.Description.Contains(text));

                specification &=  specificationDescription;
            }
            return specification;
        }
    }
} 
