/*
 * Creates an unsaved AlternateChannelConfiguration. It gives the entity a new identity, then
 * copies the description, type, lock flag and daily limit onto it.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.AlternateChannelConfigurationAgg
{
   public static class AlternateChannelConfigurationFactory
    {
        public static AlternateChannelConfiguration CreateAlternateChannelConfiguration(string description, short type, bool isLocked, decimal dailyLimit)
        {
            var alternateChannelConfiguration = new AlternateChannelConfiguration();
            alternateChannelConfiguration.GenerateNewIdentity();
            alternateChannelConfiguration.Description = description;
            alternateChannelConfiguration.Type = type;
            alternateChannelConfiguration.IsLocked = isLocked;
            alternateChannelConfiguration.DailyLimit = dailyLimit;
            // CreatedDate comes from DateTime.Now, the local clock time of the machine that
            // creates the entity.
            alternateChannelConfiguration.CreatedDate = DateTime.Now;

            return alternateChannelConfiguration;
        }
    }
}
