/*
 * Creates an EmolumentTypeSavingsProduct link with a new identity, the given emolument type and
 * savings product ids, and a CreatedDate from DateTime.Now. It checks neither that the ids exist
 * nor that the pair is new, so repeated calls add duplicate links.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentTypeSavingsProductProductAgg
{
    public static class EmolumentTypeSavingsProductFactory
    {
        public static EmolumentTypeSavingsProduct CreateEmolumentTypeSavingsProduct(Guid emolumentTypeId, Guid savingsProductId)
        {
            var emolumentTypeSavingsProduct = new EmolumentTypeSavingsProduct();
            emolumentTypeSavingsProduct.GenerateNewIdentity();

            emolumentTypeSavingsProduct.EmolumentTypeId = emolumentTypeId;
           
            emolumentTypeSavingsProduct.SavingsProductId = savingsProductId;

            emolumentTypeSavingsProduct.CreatedDate = DateTime.Now;

            return emolumentTypeSavingsProduct;
        }
    }
}
