/*
 * Creates a GoodsReceivedNoteItem with a new identity, copying all ids, amounts and text fields as
 * given and stamping CreatedDate with local time.
 */
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.GoodsReceivedNoteItemAgg
{
    public static class GoodsReceivedNoteItemFactory
    {
        public static GoodsReceivedNoteItem CreateGoodsReceivedNoteItem(Guid goodsReceivedNoteId, Guid itemRegisterId, Guid purchaseOrderItemId,
                                        decimal quantity, decimal unitCost, decimal totalCost, string manufacturer, string model, string serialNumber,
                                                     int status, bool isPaid)
        {
            GoodsReceivedNoteItem goodsReceivedNoteItem = new GoodsReceivedNoteItem();
            goodsReceivedNoteItem.GenerateNewIdentity();
            goodsReceivedNoteItem.GoodsReceivedNoteId = goodsReceivedNoteId;
            goodsReceivedNoteItem.ItemRegisterId = itemRegisterId;
            goodsReceivedNoteItem.PurchaseOrderItemId = purchaseOrderItemId;
            goodsReceivedNoteItem.Quantity = quantity;
            goodsReceivedNoteItem.UnitCost = unitCost;
            // totalCost is taken as passed, not computed, so a caller passing quantity 3 and
            // unitCost 10 must supply 30 itself for the figures to agree.
            goodsReceivedNoteItem.TotalCost = totalCost;
            goodsReceivedNoteItem.Manufacturer = manufacturer;
            goodsReceivedNoteItem.Model = model;
            goodsReceivedNoteItem.SerialNumber = serialNumber;
            // status is narrowed from int to byte, so it keeps its value only between 0 and 255.
            goodsReceivedNoteItem.Status = (Byte)status;
            goodsReceivedNoteItem.IsPaid = isPaid;
            goodsReceivedNoteItem.CreatedDate = DateTime.Now;

            return goodsReceivedNoteItem;
        }
    }
}
