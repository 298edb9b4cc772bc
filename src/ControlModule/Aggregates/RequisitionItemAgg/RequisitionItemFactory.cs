/*
 * Builds a new RequisitionItem with a fresh identity and a local-time CreatedDate, copying the
 * requisition, the item, both quantities and the status onto it.
 */
using Domain.MainBoundedContext.ControlModule.Aggregates.RequisitionAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.RequisitionItemAgg
{
    /// <summary>
    ///  Factory that creates a RequisitionItem instance
    /// </summary>
    public static class RequisitionItemFactory
    {
        public static RequisitionItem CreateRequisitionItem(Guid requisitionId,
            Guid itemRegisterId,
            decimal quantity,decimal quantityReceived,
            int status
        )
        {
            var instance = new RequisitionItem();
            instance.GenerateNewIdentity();
            instance.RequisitionId =  requisitionId;
            instance.ItemRegisterId =  itemRegisterId;
            instance.Quantity =  quantity;
            // quantityReceived is stored as given and is not compared with quantity.
            instance.QuantityReceived =  quantityReceived;
            instance.CreatedDate =  System.DateTime.Now;
            // The int-to-byte cast is unchecked: a status outside 0 to 255 wraps, so 300 becomes
            // 44.
            instance.Status =  (byte)status;
							
            return instance;
        }
    }
}
