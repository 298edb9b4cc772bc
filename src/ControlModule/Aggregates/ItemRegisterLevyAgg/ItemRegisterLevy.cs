/*
 * Links one item register to one levy by their ids, with navigation properties to both that only
 * this class can set.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.AccountsModule.Aggregates.LevyAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterLevyAgg
{
    public class ItemRegisterLevy : Entity
    {
        public Guid ItemRegisterId { get; set; }

        public virtual ItemRegister ItemRegister { get; private set; }

        public Guid LevyId { get; set; }

        public virtual Levy Levy { get; private set; }

        public ItemRegisterLevy() { }
    }
} 
