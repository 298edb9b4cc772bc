/*
 * Entity for one purchase order line, linking an order and an item register entry by id and
 * navigation property, and holding the quotation item id, ordered and supplied quantities, unit
 * and total cost and a byte status.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Domain.MainBoundedContext.ControlModule.Aggregates.PurchaseOrderAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg;
using Domain.Seedwork;
namespace Domain.MainBoundedContext.ControlModule.Aggregates.PurchaseOrderItemAgg
{
    /// <summary>
    /// 	Class that represents the PurchaseOrderItem Aggregate Root
    ///  </summary>
    public class PurchaseOrderItem : Entity
    {

        public Guid PurchaseOrderId { get; set;}
        /// <summary>
        /// Private setter: outside code links the order only through PurchaseOrderId.
        /// </summary>
        public virtual PurchaseOrder PurchaseOrder { get; private set; } 

        public Guid ItemRegisterId { get; set;}
        public virtual ItemRegister ItemRegister { get; private set; } 

        public Guid QuotationItemId { get; set;}

        public decimal Quantity { get; set;}

        public decimal QuantitySupplied { get; set;}

        public decimal UnitCost { get; set;}

        public decimal TotalCost { get; set;}

        public byte Status { get; set;}
 
    }
}
