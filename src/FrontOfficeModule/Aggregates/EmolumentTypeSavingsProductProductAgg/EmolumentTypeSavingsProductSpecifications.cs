/*
 * Supplies filters for EmolumentTypeSavingsProduct rows. DefaultSpec matches everything, and
 * EmolumentTypeSavingsProductWithEmolumentTypeId keeps only the savings product links for one
 * emolument type.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentTypeSavingsProductProductAgg
{
    public static class EmolumentTypeSavingsProductSpecifications
    {
        public static Specification<EmolumentTypeSavingsProduct> DefaultSpec()
        {
            Specification<EmolumentTypeSavingsProduct> spec = new TrueSpecification<EmolumentTypeSavingsProduct>();
            return spec;
        }

        public static ISpecification<EmolumentTypeSavingsProduct> EmolumentTypeSavingsProductWithEmolumentTypeId(Guid emolumentTypeId)
        {
            // The lambda captures the id, so each row's EmolumentTypeId is compared for exact
            // equality with it.
            var spec = new DirectSpecification<EmolumentTypeSavingsProduct>(x => x.EmolumentTypeId == emolumentTypeId);
            return spec;
        }
    }
}
