/*
 * Builds a new override with a fresh identity, the given channel id, transaction type, limit and
 * lock flag, and stamps CreatedDate.
 */
using System;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.AlternateChannelConfigurationEntryOverrideAgg
{
    public static class AlternateChannelConfigurationEntryOverrideFactory
    {
        public static AlternateChannelConfigurationEntryOverride CreateAlternateChannelConfigurationEntryOverride(Guid alternateChannelId, short transactionType, decimal limit, bool isLocked)
        {
            var alternateChannelConfigurationEntryOverride = new AlternateChannelConfigurationEntryOverride { };
            // The key comes from GenerateNewIdentity on the Entity base, so the returned override
            // already has an id before it is persisted.
            alternateChannelConfigurationEntryOverride.GenerateNewIdentity();

            alternateChannelConfigurationEntryOverride.AlternateChannelId = alternateChannelId;
            alternateChannelConfigurationEntryOverride.TransactionType = transactionType;
            alternateChannelConfigurationEntryOverride.Limit = limit;
            alternateChannelConfigurationEntryOverride.IsLocked = isLocked;

            // CreatedDate uses DateTime.Now, which is the local clock of the machine running this
            // code, not UTC.
            alternateChannelConfigurationEntryOverride.CreatedDate = DateTime.Now;

            return alternateChannelConfigurationEntryOverride;
        }
    }
}
