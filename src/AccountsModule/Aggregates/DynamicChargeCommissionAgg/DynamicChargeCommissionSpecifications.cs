/*
 * Builds filters for dynamic charge to commission links, mainly to select the links that belong to
 * one dynamic charge.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DynamicChargeCommissionAgg
{
    public static class DynamicChargeCommissionSpecifications
    {
        public static Specification<DynamicChargeCommission> DefaultSpec()
        {
            return new TrueSpecification<DynamicChargeCommission>();
        }

        public static ISpecification<DynamicChargeCommission> DynamicChargeCommissionWithDynamicChargeId(Guid dynamicChargeId)
        {
            // The cast lets the &= below combine it with another specification.
            var specification = new TrueSpecification<DynamicChargeCommission>() as Specification<DynamicChargeCommission>;

            // Guid.Empty adds no condition, so the result matches every link rather than none.
            if (dynamicChargeId != Guid.Empty)
            {
                specification &= new DirectSpecification<DynamicChargeCommission>(x => x.DynamicChargeId == dynamicChargeId);
            }

            return specification;
        }
    }
}
