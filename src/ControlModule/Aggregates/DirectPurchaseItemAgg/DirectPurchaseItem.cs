/*
 * Holds one line of a direct purchase: the purchase it belongs to, the item register entry, the
 * location, quantity, unit cost and descriptive details. The factory yields a populated instance
 * with a fresh identity and creation time. Only the Guid keys are assigned, because the navigation
 * properties have private setters.
 */
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchLocationAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.DirectPurchaseAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.DirectPurchaseItemAgg
{
    public class DirectPurchaseItem : Entity
    {
        public Guid DirectPurchaseId { get; set; }
        /// <summary>
        /// Neither this class nor its factory sets this reference; only DirectPurchaseId is
        /// assigned, and the setter is private.
        /// </summary>
        public virtual DirectPurchase DirectPurchase { get; private set; }

        public Guid ItemRegisterId { get; set; }
        public virtual ItemRegister ItemRegister { get; private set; }

        public Guid LocationId { get; set; }
        public virtual Location Location { get; private set; }

        public decimal Quantity { get; set; }

        public decimal UnitCost { get; set; }

        public string Manufacturer { get; set; }

        public string Model { get; set; }

        public string SerialNumber { get; set; }

        public string Remarks { get; set; }
    }

    public static class DirectPurchaseItemFactory
    {
        /// <summary>
        /// Copies every argument as given, without checks: quantity and unit cost may be zero or
        /// negative, and strings may be null. CreatedDate takes local clock time from DateTime.Now.
        /// </summary>
        public static DirectPurchaseItem CreateDirectPurchaseItem(Guid directPurchaseId, Guid itemRegisterId, Guid locationId, decimal quantity, decimal unitCost, string manufacturer, string model, string serialNumber, string remarks)
        {
            var instance = new DirectPurchaseItem();

            instance.GenerateNewIdentity();
            instance.DirectPurchaseId = directPurchaseId;
            instance.ItemRegisterId = itemRegisterId;
            instance.LocationId = locationId;
            instance.Quantity = quantity;
            instance.UnitCost = unitCost;
            instance.Manufacturer = manufacturer;
            instance.Model = model;
            instance.SerialNumber = serialNumber;
            instance.Remarks = remarks;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
