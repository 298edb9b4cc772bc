/*
 * Builds a new InventoryUnitOfMeasure, copying the description and Contains value and narrowing
 * baseUnits to a byte.
 */
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.InventoryUnitOfMeasureAgg
{
    public static class InventoryUnitOfMeasureFactory
    {
        public static InventoryUnitOfMeasure CreateInventoryUnitOfMeasure(string description,
                                                                          int contains,
                                                                          int baseUnits)
        {
            var instance = new InventoryUnitOfMeasure();

            instance.GenerateNewIdentity();
            instance.Description = description;
            instance.Contains = contains;
            // The int is cast to byte, so only 0 to 255 keep their value; in an unchecked context
            // 300 becomes 44.
            instance.BaseUnits = (byte)baseUnits;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
} 
