/*
 * Creates a FixedDepositTypeAttachedProduct with a new identity and the local creation time from
 * the given ids and product code.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.FixedDepositTypeAttachedProductAgg
{
    public static class FixedDepositTypeAttachedProductFactory
    {
        public static FixedDepositTypeAttachedProduct CreateFixedDepositTypeAttachedProduct(
            Guid chequeTypeId, int productCode, Guid targetProductId)
        {
            var fixedDepositTypeAttachedProduct = new FixedDepositTypeAttachedProduct();
            fixedDepositTypeAttachedProduct.GenerateNewIdentity();
            // The chequeTypeId argument is what becomes FixedDepositTypeId. Unlike the type
            // factory, this one stores an empty Guid as is.
            fixedDepositTypeAttachedProduct.FixedDepositTypeId = chequeTypeId;
            // In the default unchecked context, codes above 255 wrap when cast to byte.
            fixedDepositTypeAttachedProduct.ProductCode = (byte)productCode;
            fixedDepositTypeAttachedProduct.TargetProductId = targetProductId;
            fixedDepositTypeAttachedProduct.CreatedDate = DateTime.Now;
            return fixedDepositTypeAttachedProduct;
        }
    }
}
