/*
 * Builds specifications over supply categories, with an optional description search.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.SupplyCategoryAgg
{
    public static class SupplyCategorySpecifications
    {
        public static Specification<SupplyCategory> DefaultSpec()
        {
            return new TrueSpecification<SupplyCategory>();
        }

        /// <summary>
        /// Empty, whitespace or null text yields DefaultSpec unchanged. Any other text adds a
        /// single Description Contains clause with &amp;=, matching the text as given without
        /// trimming.
        /// </summary>
        public static Specification<SupplyCategory> FullText(string text)
        {
            Specification<SupplyCategory> specification = DefaultSpec();
            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<SupplyCategory> supplyCategorySpecification = new DirectSpecification<SupplyCategory>(c => c.Description.Contains(text));

                specification &= supplyCategorySpecification;
            }

            return specification;
        }
    }
}
