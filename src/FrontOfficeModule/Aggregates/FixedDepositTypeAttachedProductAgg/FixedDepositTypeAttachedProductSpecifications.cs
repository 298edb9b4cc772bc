/*
 * Provides filters over attached-product links: a match-all default, plus two optional filters by
 * fixed deposit type id or by target product id. Each filter starts from a true specification and
 * adds an equality condition only when the id is not empty.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.FixedDepositTypeAttachedProductAgg
{
    public static class FixedDepositTypeAttachedProductSpecifications
    {
        public static Specification<FixedDepositTypeAttachedProduct> DefaultSpec()
        {
            return new TrueSpecification<FixedDepositTypeAttachedProduct>();
        }

        public static ISpecification<FixedDepositTypeAttachedProduct> FixedDepositTypeAttachedProductWithFixedDepositTypeId(Guid fixedDepositTypeId)
        {
            // Declared as Specification rather than ISpecification so that the &= operator can
            // combine conditions onto it.
            Specification<FixedDepositTypeAttachedProduct> spec = new TrueSpecification<FixedDepositTypeAttachedProduct>();
            // Guid.Empty means "no filter": the spec stays true and returns every link. Any other
            // id is ANDed on as an equality test.
            if (fixedDepositTypeId != Guid.Empty)
            {
                spec &= new DirectSpecification<FixedDepositTypeAttachedProduct>(x => x.FixedDepositTypeId == fixedDepositTypeId);
            }
            return spec;
        }

        public static ISpecification<FixedDepositTypeAttachedProduct> FixedDepositTypeAttachedProductWithTargetProductId(Guid targetProductId)
        {
            Specification<FixedDepositTypeAttachedProduct> spec = new TrueSpecification<FixedDepositTypeAttachedProduct>();
            // Same pattern for the target product: passing Guid.Empty yields all links, not just
            // those whose target id is empty.
            if (targetProductId != Guid.Empty)
            {
                spec &= new DirectSpecification<FixedDepositTypeAttachedProduct>(x => x.TargetProductId == targetProductId);
            }
            return spec;
        }

    }
}
