/*
 * Stock record entity: holds a quantity and unit price for an item, with optional links to the
 * source goods received note line, the item register entry, the supplier and a department, plus
 * model and remarks.
 */
using Domain.Seedwork;
using System;
using Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.SupplierAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.DepartmentAgg;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.InventoryAgg
{
    public class Inventory : Entity
    {
        /// <summary>
        /// Stored only as an id; no navigation property is declared for the received note line.
        /// </summary>
        public Guid? GoodsReceivedNoteItemId { get; set; }
        public Guid? ItemRegisterId { get; set; }
        public virtual ItemRegister ItemRegister { get; private set; }
        public Guid? SupplierId { get; set; }
        public virtual Supplier Supplier { get; private set; }
        public Guid? DepartmentId { get; set; }
        public virtual Department Department { get; private set; }
        public string Model { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal Quantity { get; set; }
        public string Remarks { get; set; }
    }
}
