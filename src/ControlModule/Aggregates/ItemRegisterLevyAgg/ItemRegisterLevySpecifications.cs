/*
 * Builds specifications for item register levy links: a match-all default and a filter on item
 * register id, which selects every levy link of that item.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterLevyAgg
{
    public static class ItemRegisterLevySpecifications
    {
        public static Specification<ItemRegisterLevy> DefaultSpec()
        {
            return new TrueSpecification<ItemRegisterLevy>();
        }

        public static ISpecification<ItemRegisterLevy> ItemRegisterLevyWithItemRegisterId(Guid itemRegisterId)
        {
            return new DirectSpecification<ItemRegisterLevy>(x => x.ItemRegisterId == itemRegisterId);
        }
    }
} 
