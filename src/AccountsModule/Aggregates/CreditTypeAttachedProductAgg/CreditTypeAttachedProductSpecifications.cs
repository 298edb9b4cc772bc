/*
 * Supplies specifications for finding attached products: a match-all default and filters by credit
 * type id or target product id. Each filter starts from a match-all spec and adds its equality
 * test only for a non-empty Guid.
 */
namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeAttachedProductAgg
{
    using System;
    using System.Linq.Expressions;
    using Seedwork.Specification;

    public static class CreditTypeAttachedProductSpecifications
    {
        public static Specification<CreditTypeAttachedProduct> DefaultSpec()
        {
            Specification<CreditTypeAttachedProduct> specification = new TrueSpecification<CreditTypeAttachedProduct>();

            return specification;
        }

        /// <summary>
        /// Returns the interface type, unlike DefaultSpec, so callers get an ISpecification here.
        /// </summary>
        public static ISpecification<CreditTypeAttachedProduct> CreditTypeAttachedProductWithCreditTypeId(
            Guid creditTypeId)
        {
            Specification<CreditTypeAttachedProduct> specification = new TrueSpecification<CreditTypeAttachedProduct>();

            // Guid.Empty means no filter: the result matches every attached product rather than
            // none.
            if (creditTypeId != Guid.Empty)
            {
                var directSpecification =
                    new DirectSpecification<CreditTypeAttachedProduct>(item => item.CreditTypeId == creditTypeId);
                specification &= directSpecification;
            }

            return specification;
        }

        public static ISpecification<CreditTypeAttachedProduct> CreditTypeAttachedProductWithTargetProductId(
            Guid targetProductId)
        {
            Specification<CreditTypeAttachedProduct> specification = new TrueSpecification<CreditTypeAttachedProduct>();

            // Same rule as above: an empty id yields a match-all spec, so a caller passing
            // Guid.Empty gets all rows.
            if (targetProductId != Guid.Empty)
            {
                var directSpecification =
                    new DirectSpecification<CreditTypeAttachedProduct>(item => item.TargetProductId == targetProductId);
                specification &= directSpecification;
            }

            return specification;
        }
    }
}
