using System;
using Domain.MainBoundedContext.VehicleFleetModule.Aggregates.AutoshopReceivableAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.InventoryAgg;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.AutoshopReceivableEntryAgg
{
    using Domain.Seedwork;

    /// <summary>
    /// One line of an autoshop receivable, recording a single inventory item sold with its
    /// quantity, price and descriptions. Both the receivable and the inventory keys are required.
    /// </summary>
    public class AutoshopReceivableEntry : Entity
    {
        /// <summary>
        ///   Gets or sets the AutoshopReceivable identifier.
        /// </summary>
        /// <value>The AutoshopReceivable identifier.</value>
        public Guid AutoshopReceivableId { get; set; }

        /// <summary>
        ///   Gets the AutoshopReceivable.
        /// </summary>
        /// <value>The AutoshopReceivable.</value>
        public virtual AutoshopReceivable AutoshopReceivable { get; private set; }

        /// <summary>
        ///   Gets or sets the Inventory identifier.
        /// </summary>
        /// <value>The Inventory identifier.</value>
        public Guid InventoryId { get; set; }

        /// <summary>
        ///   Gets the Inventory.
        /// </summary>
        /// <value>The Inventory.</value>
        public virtual Inventory Inventory { get; private set; }

        /// <summary>
        ///   Gets or sets the quantity.
        /// </summary>
        /// <value>The quantity.</value>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Gets or sets the selling price. Nothing in this class combines it with Quantity or
        /// enforces a sign or range on either value.
        /// </summary>
        public decimal SellingPrice { get; set; }

        /// <summary>
        ///   Gets or sets the primary description.
        /// </summary>
        /// <value>The primary description.</value>
        public string PrimaryDescription { get; set; }

        /// <summary>
        ///   Gets or sets the secondary description.
        /// </summary>
        /// <value>The secondary description.</value>
        public string SecondaryDescription { get; set; }

        /// <summary>
        ///   Gets or sets the reference.
        /// </summary>
        /// <value>The reference.</value>
        public string Reference { get; set; }

        /// <summary>
        ///   Gets or sets the remark.
        /// </summary>
        /// <value>The remark.</value>
        public string Remark { get; set; }

        /// <summary>
        ///   Gets or sets a value indicating whether this instance is reversed.
        /// </summary>
        /// <value><c>true</c> if this instance is reversed; otherwise, <c>false</c>.</value>
        public bool IsReversed { get; set; }
    }
}
