/*
 * Entity for one priced line of a quotation, tying an item register entry to a quotation and
 * holding unit cost, quantity, total cost and delivery days.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.QuotationAgg;
using Domain.Seedwork;
namespace Domain.MainBoundedContext.ControlModule.Aggregates.QuotationItemAgg
{
    /// <summary>
    /// 	Class that represents the QuotationItem Aggregate Root
    ///  </summary>
    public class QuotationItem : Entity
    {

        public Guid ItemRegisterId { get; set;}
        public virtual ItemRegister ItemRegister { get; private set; } 

        public Guid QuotationId { get; set;}
        public virtual Quotation Quotation { get; private set; } 

        public decimal UnitCost { get; set;}

        public decimal Quantity { get; set;}

        /// <summary>
        /// Stored as given; nothing in this class derives it from Quantity and UnitCost.
        /// </summary>
        public decimal TotalCost { get; set;}

        public decimal DaysToDeliver { get; set;}
 
    }
}
