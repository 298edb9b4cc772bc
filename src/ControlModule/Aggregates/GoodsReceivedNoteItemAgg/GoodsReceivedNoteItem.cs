/*
 * Goods received note line entity: ties one GoodsReceivedNote and one ItemRegister entry, plus a
 * PurchaseOrderItemId with no navigation property, to a received quantity, costs, equipment
 * details, its own status and a paid flag.
 */
using Domain.Seedwork;
using System;
using Domain.MainBoundedContext.ControlModule.Aggregates.GoodsReceivedNoteAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.GoodsReceivedNoteItemAgg
{
    public class GoodsReceivedNoteItem : Entity
    {
        public Guid GoodsReceivedNoteId { get; set; }
        public virtual GoodsReceivedNote GoodsReceivedNote { get; private set; }
        public Guid ItemRegisterId { get; set; }
        public virtual ItemRegister ItemRegister { get; private set; }
        public Guid PurchaseOrderItemId { get; set; }
        public decimal Quantity { get; set; }
        public decimal UnitCost { get; set; }
        /// <summary>
        /// TotalCost is stored on its own and is not derived from Quantity and UnitCost in this
        /// class.
        /// </summary>
        public decimal TotalCost { get; set; } 
        public String Manufacturer { get; set; }
        public String Model { get; set; }
        public String SerialNumber { get; set; }
        public Byte Status { get; set; }
        public bool IsPaid { get; set; }
    }
}
