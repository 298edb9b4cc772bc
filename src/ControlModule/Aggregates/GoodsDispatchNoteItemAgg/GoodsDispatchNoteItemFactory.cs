/*
 * Builds a new GoodsDispatchNoteItem from the caller's three ids and quantity, generating its
 * identity and stamping CreatedDate with local DateTime.Now.
 */
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.GoodsDispatchNoteItemAgg
{
    public static class GoodsDispatchNoteItemFactory
    {
        public static GoodsDispatchNoteItem CreateGoodsDispatchNoteItem(Guid goodsDispatchNoteId, Guid itemRegisterId,
                                                                      Guid requisitionItemId, decimal quantity)
        {
            GoodsDispatchNoteItem goodsDispatchNoteItem = new GoodsDispatchNoteItem();
            goodsDispatchNoteItem.GenerateNewIdentity();
            // The ids and quantity are stored as given, with no check for Guid.Empty or for a
            // non-positive quantity.
            goodsDispatchNoteItem.GoodsDispatchNoteId = goodsDispatchNoteId;
            goodsDispatchNoteItem.ItemRegisterId = itemRegisterId;
            goodsDispatchNoteItem.RequisitionItemId = requisitionItemId;
            goodsDispatchNoteItem.Quantity = quantity;
            goodsDispatchNoteItem.CreatedDate = DateTime.Now;

            return goodsDispatchNoteItem;
        }
    }
}
