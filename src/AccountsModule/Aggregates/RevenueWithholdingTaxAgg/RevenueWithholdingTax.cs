/*
 * Links a revenue tax to a levy by their ids; the navigation properties have private setters.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.LevyAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.RevenueTaxAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.RevenueWithholdingTaxAgg
{
    public class RevenueWithholdingTax : Entity
    {
        public Guid RevenueTaxId { get; set; }
        public virtual RevenueTax RevenueTax { get; private set; }

        /// <summary>
        /// Both ids are non-nullable Guids, so every link names both a tax and a levy.
        /// </summary>
        public Guid LevyId { get; set; }
        public virtual Levy Levy { get; private set; }
    }
}
