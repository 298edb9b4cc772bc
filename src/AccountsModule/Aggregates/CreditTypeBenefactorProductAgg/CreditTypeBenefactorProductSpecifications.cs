using System;
using Domain.Seedwork;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeBenefactorProductAgg
{
    /// <summary>
    /// Class CreditTypeBenefactorProductSpecifications. This class cannot be inherited.
    /// </summary>
    public static class CreditTypeBenefactorProductSpecifications
    {
        #region  Specifications

        /// <summary>
        /// Defaults the spec.
        /// </summary>
        /// <returns>Specification&lt;CreditTypeBenefactorProduct&gt;.</returns>
        public static Specification<CreditTypeBenefactorProduct> DefaultSpec()
        {
            Specification<CreditTypeBenefactorProduct> specification =
                new TrueSpecification<CreditTypeBenefactorProduct>();
            return specification;
        }

        /// <summary>
        /// Credits the type benefactor product with credit type identifier.
        /// </summary>
        /// <param name="creditTypeId">The credit type identifier.</param>
        /// <returns>ISpecification&lt;CreditTypeBenefactorProduct&gt;.</returns>
        public static ISpecification<CreditTypeBenefactorProduct>
            CreditTypeBenefactorProductWithCreditTypeId(Guid creditTypeId)
        {
            // Guid.Empty skips the filter and returns every link for all credit types. Callers
            // wanting none must not pass an empty id.
            Specification<CreditTypeBenefactorProduct> specification =
                new TrueSpecification<CreditTypeBenefactorProduct>();
            if (creditTypeId != Guid.Empty)
            {
                specification &= new DirectSpecification<CreditTypeBenefactorProduct>(x => x.CreditTypeId == creditTypeId);
            }

            return specification;
        }


        /// <summary>
        /// Credits the type benefactor product with target product identifier.
        /// </summary>
        /// <param name="targetProductId">The target product identifier.</param>
        /// <returns>ISpecification&lt;CreditTypeBenefactorProduct&gt;.</returns>
        public static ISpecification<CreditTypeBenefactorProduct>
            CreditTypeBenefactorProductWithTargetProductId(Guid targetProductId)
        {
            // As with the credit type filter, an empty target product id matches every row rather
            // than none.
            Specification<CreditTypeBenefactorProduct> specification =
                new TrueSpecification<CreditTypeBenefactorProduct>();
            if (targetProductId != Guid.Empty)
            {
                // This is the reverse lookup, finding which credit types point at a given product.
                specification &= new DirectSpecification<CreditTypeBenefactorProduct>(x => x.TargetProductId == targetProductId);
            }

            return specification;
        }
        #endregion
    }
}
