/*
 * Holds a unit of measure: a description, an int Contains count and a byte BaseUnits value on the
 * Entity base.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.InventoryUnitOfMeasureAgg
{
    public class InventoryUnitOfMeasure : Entity
    {
        public string Description { get; set; }
	    public int Contains { get; set; }
	    public Byte BaseUnits { get; set; }
    }
} 
