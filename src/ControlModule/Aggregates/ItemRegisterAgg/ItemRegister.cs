/*
 * Holds an item record: an Int16 item type, four optional links to asset type, inventory category,
 * package type and unit of measure, a code and description, costs, ordering figures, pallet and
 * weight data, and remarks. The lock flag changes only through Lock and UnLock, and a new instance
 * starts unlocked because the constructor leaves IsLocked at false.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.ControlModule.Aggregates.AssetTypeAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.InventoryCategoryAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.InventoryPackageTypeAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.InventoryUnitOfMeasureAgg;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg
{
    public class ItemRegister : Entity
    {
        public Int16 ItemType { get; set; } 

        /// <summary>
        /// Each of the four link ids is nullable; ItemRegisterFactory turns Guid.Empty into null,
        /// so an unset link is stored as no link.
        /// </summary>
        public Guid? AssetTypeId { get; set; }
        
        public virtual AssetType AssetType { get; private set; }

        public Guid? InventoryCategoryId { get; set; }
        
        public virtual  InventoryCategory InventoryCategory { get; private set; }

        public Guid? InventoryPackageTypeId { get; set; }
        
        public virtual  InventoryPackageType InventoryPackageType { get; private set; }

        public Guid? InventoryUnitOfMeasureId { get; set; }
        
        public virtual  InventoryUnitOfMeasure InventoryUnitOfMeasure { get; private set; }
        
        public string Code { get; set; }
        
        public string Description { get; set; }

        public decimal EstimatedUnitCost { get; set; }

        public decimal SellingPrice { get; set; }

        public int ReorderPoint { get; set; }

        public int MaximumOrder { get; set; }

        public int UnitsPerPack { get; set; }

        public virtual Pallet Pallet { get; set; }

        public double UnitNetWeight { get; set; }

        public double UnitGrossWeight { get; set; }

        public int LeadDays { get; set; }

        public int EconomicOrder { get; set; }

        public int MonthlyDemand { get; set; }

        public string Remarks { get; set; }
        
        public bool IsLocked { get; private set; }

        /// <summary>
        /// Lock and UnLock are idempotent: locking an already locked item, or unlocking an unlocked
        /// one, leaves the flag as it was.
        /// </summary>
        public void Lock()
        {
            if (this.IsLocked == false)
            {
                this.IsLocked = true;
            }
        }
        
        public void UnLock()
        {
            if (this.IsLocked == true)
            {
                this.IsLocked = false;
            }
        }
        
        public ItemRegister() { }
    }
} 
