/*
 * Records one movement of an inventory item: details, quantity, unit cost, the resulting balance,
 * and where it came from and went to. The factory stamps a new identity and local creation time
 * and stores every value as passed.
 */
using Domain.MainBoundedContext.ControlModule.Aggregates.InventoryAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.InventoryMovementHistoryAgg
{
    public class InventoryMovementHistory : Entity
    {
        public Guid InventoryId { get; set; }
        public virtual Inventory Inventory { get; private set; }

        public string Details { get; set; }

        public decimal Quantity { get; set; }

        public decimal UnitCost { get; set; }

        /// <summary>
        /// Balance is stored as supplied by the caller; nothing here derives it from Quantity or
        /// from earlier movements.
        /// </summary>
        public decimal Balance { get; set; }

        public string Source { get; set; }

        public string Destination { get; set; }
    }

    public class InventoryMovementHistoryFactory
    {
        public static InventoryMovementHistory CreateInventoryMovementHistory(Guid inventoryId, string details, decimal quantity, decimal unitCost, decimal balance, string source, string destination)
        {
            var instance = new InventoryMovementHistory();

            instance.GenerateNewIdentity();
            instance.InventoryId = inventoryId;
            instance.Details = details;
            instance.Quantity = quantity;
            instance.UnitCost = unitCost;
            instance.Balance = balance;
            instance.Source = source;
            instance.Destination = destination;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
