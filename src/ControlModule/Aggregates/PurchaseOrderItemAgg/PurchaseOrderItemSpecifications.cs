/*
 * Builds specifications that select purchase order lines by order, by order and status, or by
 * order and item description text.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.PurchaseOrderItemAgg
{
    public static class PurchaseOrderItemSpecifications
    {
        public static Specification<PurchaseOrderItem> DefaultSpec()
        {
            return new TrueSpecification<PurchaseOrderItem>();
        }

        public static ISpecification<PurchaseOrderItem> PurchaseOrderItemWithPurchaseOrderId(Guid purchaseOrderId)
        {
            return new DirectSpecification<PurchaseOrderItem>(x => x.PurchaseOrderId == purchaseOrderId);
        }

        public static ISpecification<PurchaseOrderItem> PurchaseOrderItemByPurchaseOrderIdAndStatus(Guid purchaseOrderId, int status)
        {
            // status is narrowed to byte inside the predicate, so the comparison is made between
            // bytes.
            return new DirectSpecification<PurchaseOrderItem>(x => x.PurchaseOrderId == purchaseOrderId && x.Status == (byte)status);
        }

        public static ISpecification<PurchaseOrderItem> PurchaseOrderItemByPurchaseOrderIdWithText(Guid purchaseOrderId, string text)
        {
            // The order filter is the base, so blank text returns all lines of that order; other
            // text also requires the item register's Description to contain it.
            Specification<PurchaseOrderItem> specification = new DirectSpecification<PurchaseOrderItem>(x => x.PurchaseOrderId == purchaseOrderId);

            if (!String.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<PurchaseOrderItem> specificationDescription = new DirectSpecification<PurchaseOrderItem>(x => x.ItemRegister.Description.Contains(text));

                specification &= specificationDescription;
            }
            return specification;
        }


    }
}
