/*
 * Represents one line of an asset finance order: description, quantity and unit cost. Quantity is
 * a Double while UnitCost is a Decimal, so combining them needs an explicit conversion.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.ControlModule.Aggregates.AssetFinanceOrderAgg;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetFinanceOrderEntryAgg
{
    public class AssetFinanceOrderEntry : Entity
    {
        public Guid AssetFinanceOrderId { get; set; }
        public virtual AssetFinanceOrder AssetFinanceOrder { get; private set; }
        public String Description { get; set;
        }
        public Double Quantity { get; set; }
        public Decimal UnitCost { get; set; }
    }
}
