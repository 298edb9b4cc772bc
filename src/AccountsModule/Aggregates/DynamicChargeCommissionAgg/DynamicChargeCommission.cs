/*
 * Defines the entity that links one dynamic charge to one commission by their ids. It also
 * provides a factory that creates a link with a new identity and a creation date.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.AccountsModule.Aggregates.DynamicChargeAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionAgg;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DynamicChargeCommissionAgg
{
    public class DynamicChargeCommission : Entity
    {
        public Guid DynamicChargeId { get; set; }
        /// <summary>
        /// The navigation properties have private setters and are not assigned by the factory,
        /// which sets only the two ids.
        /// </summary>
        public virtual DynamicCharge DynamicCharge { get; private set; }
        public Guid CommissionId { get; set; }
        public virtual Commission Commission { get; private set; }
    }

    public static class DynamicChargeCommissionFactory
    {
        public static DynamicChargeCommission CreateDynamicChargeCommission(Guid dynamicChargeId,Guid commissionId)
        {
            var @dynamicChargeCommission = new DynamicChargeCommission();
            @dynamicChargeCommission.GenerateNewIdentity();
            @dynamicChargeCommission.DynamicChargeId = dynamicChargeId;
            @dynamicChargeCommission.CommissionId = commissionId;
            // Uses local time from DateTime.Now.
            @dynamicChargeCommission.CreatedDate = DateTime.Now;

            return @dynamicChargeCommission;
        }
    }
}
