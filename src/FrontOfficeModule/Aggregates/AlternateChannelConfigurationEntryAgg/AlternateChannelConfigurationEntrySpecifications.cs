/*
 * Supplies specifications for looking up AlternateChannelConfigurationEntry records, either by the
 * id of the owning configuration or by that configuration's type together with a transaction type.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.AlternateChannelConfigurationEntryAgg
{
    public static class AlternateChannelConfigurationEntrySpecifications
    {
        public static Specification<AlternateChannelConfigurationEntry> DefaultSpec()    
        {
            Specification<AlternateChannelConfigurationEntry> spec = new TrueSpecification<AlternateChannelConfigurationEntry>();

            return spec;
        }

        /// <summary>
        /// Matches every entry that belongs to one configuration id.
        /// </summary>
        public static Specification<AlternateChannelConfigurationEntry> AlternateChannelConfigurationEntry(Guid alternateChannelConfigurationId)
        {
            DirectSpecification<AlternateChannelConfigurationEntry> channelIDSpec =
                   new DirectSpecification<AlternateChannelConfigurationEntry>(x => x.AlternateChannelConfigurationId == alternateChannelConfigurationId);

            return channelIDSpec;
        }

        /// <summary>
        /// Reads Type through the AlternateChannelConfiguration navigation property, so it tests
        /// the parent's type and not a field on the entry. Both conditions must hold: for example,
        /// type 1 with transaction type 3 leaves out entries of type 1 that have other transaction
        /// types.
        /// </summary>
        public static Specification<AlternateChannelConfigurationEntry> AlternateChannelConfigurationEntry(short type, short transactionType)
        {
            DirectSpecification<AlternateChannelConfigurationEntry> channelIDSpec =
                   new DirectSpecification<AlternateChannelConfigurationEntry>(x => x.AlternateChannelConfiguration.Type == type && x.TransactionType == transactionType);

            return channelIDSpec;
        }
    }
}
