/*
 * Builds a new QuotationItem with a fresh identity and a local-time CreatedDate, copying each
 * argument onto its property.
 */
using Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.QuotationAgg;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.QuotationItemAgg
{
    /// <summary>
    ///  Factory that creates a QuotationItem instance
    /// </summary>
    public static class QuotationItemFactory
    {
        /// <summary>
        /// quotationId comes first and itemRegisterId second, while quantity comes before unitCost.
        /// Each pair shares a type, so swapped arguments still compile.
        /// </summary>
        public static QuotationItem CreateQuotationItem(Guid quotationId, Guid itemRegisterId, decimal quantity,
            decimal unitCost, decimal totalCost,
            decimal daysToDeliver
        )
        {
            var instance = new QuotationItem();
            instance.GenerateNewIdentity();
            instance.ItemRegisterId =  itemRegisterId;
            instance.QuotationId =  quotationId;
            instance.Quantity =  quantity;
            instance.UnitCost =  unitCost;
            // totalCost is stored as passed, with no check against quantity times unitCost.
            instance.TotalCost =  totalCost;
            instance.DaysToDeliver =  daysToDeliver;
            instance.CreatedDate =  System.DateTime.Now;
							
            return instance;
        }
    }
}
