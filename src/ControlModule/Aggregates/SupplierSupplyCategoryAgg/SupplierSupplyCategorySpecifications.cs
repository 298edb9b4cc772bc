/*
 * Provides specifications over supplier-category links: a default one and equality filters on
 * either side of the link.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.SupplierSupplyCategoryAgg
{
    public static class SupplierSupplyCategorySpecifications
    {
        public static Specification<SupplierSupplyCategory> DefaultSpec()
        {
            return new TrueSpecification<SupplierSupplyCategory>();
        }

        /// <summary>
        /// Filtering by supplier gives all category links of that supplier. WithSupplyCategoryId
        /// gives the reverse: every supplier link for one category.
        /// </summary>
        public static ISpecification<SupplierSupplyCategory> WithSupplierId(Guid supplierId)
        {
            ISpecification<SupplierSupplyCategory> specification = new DirectSpecification<SupplierSupplyCategory>(x => x.SupplierId == supplierId);
            return specification;
        }

        public static ISpecification<SupplierSupplyCategory> WithSupplyCategoryId(Guid supplyCategoryId)
        {
            ISpecification<SupplierSupplyCategory> specification = new DirectSpecification<SupplierSupplyCategory>(x => x.SupplyCategoryId == supplyCategoryId);
            return specification;
        }
    }
}
