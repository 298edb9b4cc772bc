/*
 * Creates a channel type commission with a new identity and a local creation time, storing the
 * given channel type, commission Guid and charge type unchanged.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelTypeCommissionAgg
{
    /// <summary>
    /// Factory class for domain entity: AlternateChannelTypeCommission
    /// </summary>
    public static class AlternateChannelTypeCommissionFactory
    {
        public static AlternateChannelTypeCommission CreateAlternateChannelTypeCommission(int alternateChannelType, Guid commissionId, int alternateChannelTypeKnownChargeType, int chargeBenefactor)
        {
            var alternatechanneltypecommission = new AlternateChannelTypeCommission();

            //Set the properties for default value
            alternatechanneltypecommission.GenerateNewIdentity();
            alternatechanneltypecommission.AlternateChannelType = alternateChannelType;
            alternatechanneltypecommission.CommissionId = commissionId;
            // The parameter alternateChannelTypeKnownChargeType fills KnownChargeType, the
            // property the specification filters on.
            alternatechanneltypecommission.KnownChargeType = alternateChannelTypeKnownChargeType;
            // The narrowing cast to byte wraps out-of-range values silently, e.g. 256 becomes 0.
            alternatechanneltypecommission.ChargeBenefactor = (byte)chargeBenefactor;
            alternatechanneltypecommission.CreatedDate = DateTime.Now;

            return alternatechanneltypecommission;

        }
    }
}
