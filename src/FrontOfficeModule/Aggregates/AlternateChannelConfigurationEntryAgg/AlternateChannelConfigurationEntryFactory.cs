/*
 * Creates an unsaved AlternateChannelConfigurationEntry that holds a transaction type, a limit and
 * a lock flag under the id of its parent configuration.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.AlternateChannelConfigurationEntryAgg
{
   public static class AlternateChannelConfigurationEntryFactory
    {
        public static AlternateChannelConfigurationEntry CreateAlternateChannelConfigurationEntry(Guid alternateChannelConfigurationId, short transactionType, decimal limit, bool islocked)
        {
            var alternateChannelConfigurationEntry = new AlternateChannelConfigurationEntry();
            alternateChannelConfigurationEntry.GenerateNewIdentity();
            // The parent id is non-nullable and is stored exactly as passed, so each entry refers
            // to a single configuration id.
            alternateChannelConfigurationEntry.AlternateChannelConfigurationId = alternateChannelConfigurationId;
            alternateChannelConfigurationEntry.TransactionType = transactionType;
            alternateChannelConfigurationEntry.Limit = limit;
            alternateChannelConfigurationEntry.IsLocked = islocked;

            // CreatedDate is the local time from DateTime.Now.
            alternateChannelConfigurationEntry.CreatedDate = DateTime.Now;

            return alternateChannelConfigurationEntry;
        }
    }
}
