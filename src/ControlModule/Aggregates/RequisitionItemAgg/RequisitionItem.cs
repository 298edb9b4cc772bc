/*
 * Entity for one requested line of a requisition, linking the requisition and an item register
 * entry and holding requested and received quantities with a byte status.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Domain.MainBoundedContext.ControlModule.Aggregates.RequisitionAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg;
using Domain.Seedwork;
namespace Domain.MainBoundedContext.ControlModule.Aggregates.RequisitionItemAgg
{
    /// <summary>
    /// 	Class that represents the RequisitionItem Aggregate Root
    ///  </summary>
    public class RequisitionItem : Entity
    {

        public Guid RequisitionId { get; set;}
        /// <summary>
        /// Navigation properties have private setters; callers link records through RequisitionId
        /// and ItemRegisterId.
        /// </summary>
        public virtual Requisition Requisition { get; private set; } 

        public Guid ItemRegisterId { get; set;}
        public virtual ItemRegister ItemRegister { get; private set; } 

        public decimal Quantity { get; set;}

        public decimal QuantityReceived { get; set;}

        public byte Status { get; set;}
    }
}
