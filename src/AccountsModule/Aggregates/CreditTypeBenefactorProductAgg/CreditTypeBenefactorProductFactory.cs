using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeBenefactorProductAgg
{
    /// <summary>
    /// Class CreditTypeBenefactorProductFactory.
    /// </summary>
    public static class CreditTypeBenefactorProductFactory
    {
        /// <summary>
        /// Creates the credit type benefactor product.
        /// </summary>
        /// <param name="creditTypeId">The credit type identifier.</param>
        /// <param name="productCode">The product code.</param>
        /// <param name="targetProductId">The target product identifier.</param>
        /// <returns>CreditTypeBenefactorProduct.</returns>
        public static CreditTypeBenefactorProduct CreateCreditTypeBenefactorProduct(
            Guid creditTypeId, int productCode, Guid targetProductId)
        {
            // Links a credit type to a target product.
            var creditTypeBenefactorProduct = new CreditTypeBenefactorProduct();
            creditTypeBenefactorProduct.GenerateNewIdentity();
            creditTypeBenefactorProduct.CreditTypeId   = creditTypeId;
            // productCode is narrowed to byte unchecked, so values above 255 wrap instead of
            // failing.
            creditTypeBenefactorProduct.ProductCode    = (byte) productCode;
            creditTypeBenefactorProduct.TargetProductId = targetProductId;
            creditTypeBenefactorProduct.CreatedDate      = DateTime.Now;
            return creditTypeBenefactorProduct;
        }
    }
}
