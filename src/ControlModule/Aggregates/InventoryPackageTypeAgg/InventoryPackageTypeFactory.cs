/*
 * Builds a new InventoryPackageType in one call, copying description and remarks unchanged and
 * stamping CreatedDate.
 */
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.InventoryPackageTypeAgg
{
    public static class InventoryPackageTypeFactory
    {
        public static InventoryPackageType CreateInventoryPackageType(string description,
                                                                      string remarks)
        {
            var instance = new InventoryPackageType();

            instance.GenerateNewIdentity();
            instance.Description = description;
            instance.Remarks = remarks;
            // DateTime.Now gives the machine's local time, not UTC.
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
} 
