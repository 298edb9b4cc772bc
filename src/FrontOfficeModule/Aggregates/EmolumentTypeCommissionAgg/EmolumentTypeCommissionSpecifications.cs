/*
 * Supplies filters for EmolumentTypeCommission rows. DefaultSpec matches everything, and
 * EmolumentTypeCommissionWithEmolumentTypeId keeps only the links for one emolument type.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentTypeCommissionAgg
{
    public static class EmolumentTypeCommissionSpecifications
    {
        public static Specification<EmolumentTypeCommission> DefaultSpec()
        {
            Specification<EmolumentTypeCommission> spec = new TrueSpecification<EmolumentTypeCommission>();
            return spec;
        }

        public static ISpecification<EmolumentTypeCommission> EmolumentTypeCommissionWithEmolumentTypeId(Guid emolumentTypeId)
        {
            // The id is captured in the lambda, so the filter compares each row's EmolumentTypeId
            // against the value passed in.
            var spec = new DirectSpecification<EmolumentTypeCommission>(x => x.EmolumentTypeId == emolumentTypeId);
            return spec;
        }
    }
}
