/*
 * Represents one requested line of a purchase requisition, holding a description, reason, quantity
 * and status. The factory assigns a new identity and copies the arguments, leaving CreatedDate
 * untouched.
 */
using Domain.MainBoundedContext.ControlModule.Aggregates.PurchaseRequisitionAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.PurchaseRequisitionItemAgg
{
    public class PurchaseRequisitionItem : Entity
    {
        public Guid PurchaseRequisitionId { get; set; }
        public virtual PurchaseRequisition PurchaseRequisition { get; private set; }

        public string Description { get; set; }

        public string Reason { get; set; }

        public decimal Quantity { get; set; }

        public byte Status { get; set; }
    }

    public static class PurchaseRequisitionItemFactory
    {
        /// <summary>
        /// Takes the status as a byte directly, so no narrowing happens here; quantity is stored
        /// without checks.
        /// </summary>
        public static PurchaseRequisitionItem CreatePurchaseRequisitionItem(Guid purchaseRequisitionId, string description, string reason, decimal quantity, byte status)
        {
            var instance = new PurchaseRequisitionItem();

            instance.GenerateNewIdentity();
            instance.PurchaseRequisitionId = purchaseRequisitionId;
            instance.Description = description;
            instance.Reason = reason;
            instance.Quantity = quantity;
            instance.Status = status;

            return instance;
        }
    }
}
