/*
 * Creates service-to-commission links with a fresh identity, the two given keys and the local
 * creation time.
 */
#region Using Directives

using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;

#endregion



namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorgueServiceCommissionAgg {
    public static class MorgueServiceCommissionFactory {
        public static MorgueServiceCommission CreateMorgueServiceCommission(Guid morgueServiceId, Guid commissionId) {
            var morgueServiceCommission = new MorgueServiceCommission();
            // The identity is assigned before the keys, so every link gets its own Id even when
            // the same service and commission pair is created twice.
            morgueServiceCommission.GenerateNewIdentity();

            morgueServiceCommission.MorgueServiceId = morgueServiceId;
            morgueServiceCommission.CommissionId = commissionId;
            // DateTime.Now gives local time, not UTC.
            morgueServiceCommission.CreatedDate = DateTime.Now;

            return morgueServiceCommission;
        }

    }
}
