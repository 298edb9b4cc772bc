/*
 * Dispatch-note line entity: each row links one GoodsDispatchNote, one ItemRegister entry and one
 * RequisitionItem by id to a decimal Quantity. The matching navigation properties have private
 * setters, so code outside the class can set only the id fields.
 */
using Domain.Seedwork;
using System;
using Domain.MainBoundedContext.ControlModule.Aggregates.GoodsDispatchNoteAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.RequisitionItemAgg;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.GoodsDispatchNoteItemAgg
{
    public class GoodsDispatchNoteItem : Entity
    {
        public Guid GoodsDispatchNoteId { get; set; }
        public virtual GoodsDispatchNote GoodsDispatchNote { get; private set; }
        public Guid ItemRegisterId { get; set; }
        public Guid RequisitionItemId { get; set; }
        public virtual RequisitionItem RequisitionItem { get; private set; }
        public virtual ItemRegister ItemRegister { get; private set; }
        public decimal Quantity { get; set; }
    }
}
