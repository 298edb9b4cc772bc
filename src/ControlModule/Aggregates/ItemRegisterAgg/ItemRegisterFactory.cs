/*
 * Builds a new ItemRegister from every field the type exposes except the lock flag, normalizing
 * the four optional link ids and narrowing the item type. All other values are copied as given
 * with no range checks, and CreatedDate is set from local time last. The returned item is
 * unlocked, since IsLocked has a private setter and is not touched here.
 */
using System;
using Infrastructure.Crosscutting.Framework.Utils;
using Domain.MainBoundedContext.ControlModule.Aggregates.AssetTypeAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.InventoryCategoryAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.InventoryPackageTypeAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.InventoryUnitOfMeasureAgg;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg
{
    public static class ItemRegisterFactory
    {
        /// <summary>
        /// The assignments below follow a different order from the parameters, setting reorderPoint
        /// and maximumOrder after the weight and demand figures; the order has no effect because
        /// each line is an independent property set.
        /// </summary>
        public static ItemRegister CreateItemRegisterFactory(int itemType,
                                                             Guid? assetTypeId,
                                                             Guid? inventoryCategoryId,
                                                             Guid? inventoryPackageTypeId,
                                                             Guid? inventoryUnitOfMeasureId,
                                                             string code,
                                                             string description,
                                                             decimal estimatedUnitCost,
                                                             decimal sellingPrice,
                                                             int reorderPoint,
                                                             int maximumOrder,
                                                             int unitsPerPack,
                                                             Pallet pallet,
                                                             double unitNetWeight,
                                                             double unitGrossWeight,
                                                             int leadDays,
                                                             int economicOrder,
                                                             int monthlyDemand,
                                                             string remarks)
        {
            var instance = new ItemRegister();

            instance.GenerateNewIdentity();
            // itemType is cast to Int16, so values outside -32768 to 32767 wrap when unchecked;
            // 40000 becomes -25536.
            instance.ItemType = (Int16)itemType;
            // A null id and Guid.Empty both become null, so a caller passing an empty Guid for an
            // unchosen asset type stores no link; any other id is kept as is. The next three lines
            // apply the same rule.
            instance.AssetTypeId = assetTypeId == null || assetTypeId == Guid.Empty ? null : assetTypeId;
            instance.InventoryCategoryId = inventoryCategoryId == null || inventoryCategoryId == Guid.Empty ? null : inventoryCategoryId;
            instance.InventoryPackageTypeId = inventoryPackageTypeId == null || inventoryPackageTypeId == Guid.Empty ? null : inventoryPackageTypeId;
            instance.InventoryUnitOfMeasureId = inventoryUnitOfMeasureId == null || inventoryUnitOfMeasureId == Guid.Empty ? null : inventoryUnitOfMeasureId;
            instance.Code = code;
            instance.Description = description;
            instance.EstimatedUnitCost = estimatedUnitCost;
            instance.SellingPrice = sellingPrice;
            instance.UnitsPerPack = unitsPerPack;
            instance.Pallet = pallet;
            instance.UnitNetWeight = unitNetWeight;
            instance.UnitGrossWeight = unitGrossWeight;
            instance.LeadDays = leadDays;
            instance.EconomicOrder = economicOrder;
            instance.MonthlyDemand = monthlyDemand;
            instance.ReorderPoint = reorderPoint;
            instance.MaximumOrder = maximumOrder;
            instance.Remarks = remarks;
            instance.CreatedDate = DateTime.Now;
            return instance;
        }  
    }
}
