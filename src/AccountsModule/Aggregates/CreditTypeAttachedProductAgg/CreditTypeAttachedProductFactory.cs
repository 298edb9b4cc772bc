/*
 * Creates a CreditTypeAttachedProduct with its ids copied as given and the product code narrowed
 * to a byte. It sets the local creation time and assigns a fresh identity after all fields are
 * set.
 */
namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeAttachedProductAgg
{
    using System;

    public static class CreditTypeAttachedProductFactory
    {
        public static CreditTypeAttachedProduct CreateCreditTypeAttachedProduct(Guid creditTypeId,
            int productCode, Guid targetProductId)
        {
            var creditTypeAttachedProduct = new CreditTypeAttachedProduct()
            {
                CreditTypeId = creditTypeId,
                ProductCode = (byte)productCode,
                TargetProductId = targetProductId,
                CreatedDate = DateTime.Now
            };

            creditTypeAttachedProduct.GenerateNewIdentity();

            return creditTypeAttachedProduct;
        }
    }
}
