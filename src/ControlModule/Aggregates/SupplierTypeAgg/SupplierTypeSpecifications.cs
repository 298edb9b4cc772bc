/*
 * Builds specifications over supplier types, with an optional text search on the description.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.SupplierTypeAgg
{
    public static class SupplierTypeSpecifications
    {
        public static Specification<SupplierType> DefaultSpec()
        {
            return new TrueSpecification<SupplierType>();
        }

        /// <summary>
        /// Null or whitespace text returns DefaultSpec alone. Otherwise a Description Contains
        /// clause is ANDed onto it, so "Local" keeps only types whose description contains that
        /// text.
        /// </summary>
        public static Specification<SupplierType> SupplierTypeFullText(string text)
        {
            Specification<SupplierType> specification = DefaultSpec();
            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<SupplierType> subClassSpecification = new DirectSpecification<SupplierType>(c => c.Description.Contains(text));

                specification &= subClassSpecification;
            }

            return specification;
        }
    }
}
