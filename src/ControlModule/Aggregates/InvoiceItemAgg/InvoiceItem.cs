/*
 * Holds one invoice line: its invoice, the registered item it refers to, a goods received note
 * item id with no navigation, unit cost, quantity, total cost and a byte status.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.ControlModule.Aggregates.InvoiceAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg;


namespace Domain.MainBoundedContext.ControlModule.Aggregates.InvoiceItemAgg
{
    public class InvoiceItem : Entity
    {
        public Guid InvoiceId { get; set; }

        public virtual Invoice Invoice { get; private set; }
        public Guid ItemRegisterId { get; set; }

        public virtual ItemRegister ItemRegister { get; private set; }

        public Guid GoodsReceivedNoteItemId { get; set; }

        public decimal UnitCost { get; set; }
        public decimal Quantity { get; set; }
        /// <summary>
        /// Stored as given; nothing here derives it from UnitCost and Quantity.
        /// </summary>
        public decimal TotalCost { get; set; }
        public Byte Status { get; set; }

        public InvoiceItem() { }
    }
} 
