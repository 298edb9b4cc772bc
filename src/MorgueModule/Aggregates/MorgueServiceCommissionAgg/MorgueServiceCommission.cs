/*
 * Joins one morgue service to one commission by their keys, with read-only navigations to each;
 * the factory sets the keys and the creation time.
 */
#region Using Directives

using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionAgg;
using Domain.MainBoundedContext.MorgueModule.Aggregates.MorgueServiceAgg;

#endregion



namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorgueServiceCommissionAgg {
    public class MorgueServiceCommission : Entity {
        public Guid MorgueServiceId { get; set; }
		public virtual MorgueService MorgueService { get; private set; }

        public Guid CommissionId { get; set; }
		public virtual Commission Commission { get; private set; }

        public MorgueServiceCommission() { }
	}
}
