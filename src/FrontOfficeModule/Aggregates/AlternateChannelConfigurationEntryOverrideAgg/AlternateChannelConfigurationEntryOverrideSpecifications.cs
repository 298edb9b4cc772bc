/*
 * Builds query predicates over configuration entry overrides for a repository to run: a match-all
 * default, all overrides of one channel, overrides of one transaction type across every channel of
 * a given channel Type, and the overrides for one pair of channel and transaction type.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.AlternateChannelConfigurationEntryOverrideAgg
{
    public class AlternateChannelConfigurationEntryOverrideSpecifications
    {
        public static Specification<AlternateChannelConfigurationEntryOverride> DefaultSpec()
        {
            return new TrueSpecification<AlternateChannelConfigurationEntryOverride>();
        }

        public static Specification<AlternateChannelConfigurationEntryOverride> AlternateChannelConfigurationEntryOverride(System.Guid alternateChannelId)
        {
            Specification<AlternateChannelConfigurationEntryOverride> specification = new DirectSpecification<AlternateChannelConfigurationEntryOverride>(x => x.AlternateChannelId == alternateChannelId);
            return specification;
        }

        public static Specification<AlternateChannelConfigurationEntryOverride> AlternateChannelConfigurationEntryOverride(short type, short transactionType)
        {
            // The filter goes through the AlternateChannel navigation and compares the channel's
            // Type, not its id, so overrides of every channel of that Type match.
            Specification<AlternateChannelConfigurationEntryOverride> specification = new DirectSpecification<AlternateChannelConfigurationEntryOverride>(x => x.AlternateChannel.Type == type && x.TransactionType == transactionType);
            return specification;
        }

        public static Specification<AlternateChannelConfigurationEntryOverride> AlternateChannelConfigurationEntryOverride(System.Guid alternateChannelId, short transactionType)
        {
            // Both conditions are ANDed inside one lambda, so the channel's overrides for other
            // transaction types are excluded.
            Specification<AlternateChannelConfigurationEntryOverride> specification = new DirectSpecification<AlternateChannelConfigurationEntryOverride>(x => x.AlternateChannelId == alternateChannelId 
                && x.TransactionType == transactionType);
            return specification;
        }
    }
}
