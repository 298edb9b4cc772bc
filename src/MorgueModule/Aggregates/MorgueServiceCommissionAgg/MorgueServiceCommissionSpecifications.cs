/*
 * Builds query specifications over service-to-commission links: a default that matches every row,
 * and a filter on the service key.
 */
#region Using Directives

using System;
using Domain.Seedwork.Specification;

#endregion

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorgueServiceCommissionAgg {
    public static class MorgueServiceCommissionSpecifications { //See chapter 9: Specification
        public static Specification<MorgueServiceCommission> DefaultSpec() {
            return new TrueSpecification<MorgueServiceCommission>();
        }

        /// <summary>
        /// Returns every commission link of one service; if there are none, the result is empty.
        /// </summary>
        public static ISpecification<MorgueServiceCommission> MorgueServiceCommissionWithMorgueServiceId(Guid morgueServiceId) {
            return new DirectSpecification<MorgueServiceCommission>(x => x.MorgueServiceId == morgueServiceId);
        }
    }
}
