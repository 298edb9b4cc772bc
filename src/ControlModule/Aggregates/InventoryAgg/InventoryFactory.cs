/*
 * Creates an Inventory record with a new identity and a local CreatedDate, converting empty ids to
 * null.
 */
using System;
using Seedwork = Domain.Seedwork;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.InventoryAgg
{
    public static class InventoryFactory
    {
        public static Inventory CreateInventory(Guid? goodsReceivedNoteItemId, Guid? itemRegisterId, Guid? supplierId,
            decimal unitPrice, string model, decimal quantity, string remarks)
        {
            var inventory = new Inventory();
            inventory.GenerateNewIdentity();
            // Comparing a Guid? with Guid.Empty gives false for null, so null stays null,
            // Guid.Empty becomes null and any other id is kept. DepartmentId is not set here and
            // stays null.
            inventory.GoodsReceivedNoteItemId = goodsReceivedNoteItemId == Guid.Empty ? new Guid?() : goodsReceivedNoteItemId;
            inventory.SupplierId = supplierId == Guid.Empty ? new Guid?() : supplierId;
            inventory.ItemRegisterId = itemRegisterId == Guid.Empty ? new Guid?() : itemRegisterId;
            inventory.Model = model;
            inventory.Quantity = quantity;
            inventory.UnitPrice = unitPrice;
            inventory.Remarks = remarks;
            inventory.CreatedDate = DateTime.Now;

            return inventory;
        }
    }
}
