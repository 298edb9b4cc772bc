/*
 * Builds a new PurchaseOrderItem with a fresh identity, copies every argument onto it unchanged
 * apart from the status cast, and stamps CreatedDate with local time.
 */
using Domain.MainBoundedContext.ControlModule.Aggregates.PurchaseOrderAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.PurchaseOrderItemAgg
{
    /// <summary>
    ///  Factory that creates a PurchaseOrderItem instance
    /// </summary>
    public static class PurchaseOrderItemFactory
    {
        public static PurchaseOrderItem CreatePurchaseOrderItem(Guid purchaseOrderId,
            Guid itemRegisterId,Guid quotationItemId,
            decimal quantity,decimal quantitySupplied,
            decimal unitCost,decimal totalCost,int status
        )
        {
            var instance = new PurchaseOrderItem();
            instance.GenerateNewIdentity();
            instance.PurchaseOrderId =  purchaseOrderId;
            instance.ItemRegisterId =  itemRegisterId;
            instance.QuotationItemId =  quotationItemId;
            instance.Quantity =  quantity;
            instance.QuantitySupplied =  quantitySupplied;
            instance.UnitCost =  unitCost;
            // totalCost is stored as passed; nothing here checks it against quantity times
            // unitCost.
            instance.TotalCost =  totalCost;
            // In the default unchecked context this cast wraps a status outside 0 to 255, so 256
            // becomes 0.
            instance.Status =  (byte)status;
            instance.CreatedDate =  System.DateTime.Now;
							
            return instance;
        }
    }
}
