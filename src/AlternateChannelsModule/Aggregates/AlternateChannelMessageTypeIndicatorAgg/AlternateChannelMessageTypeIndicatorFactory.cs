/*
 * Creates an AlternateChannelMessageTypeIndicator by calling GenerateNewIdentity on a new
 * instance, copying the three arguments across unchanged, and stamping CreatedDate with
 * DateTime.Now, which is local time rather than UTC.
 */
using System;
using Domain.MainBoundedContext.AlternateChannelsModule.Aggregates.AlternateChannelMessageTypeIndicatorAgg;


namespace Domain.MainBoundedContext.AlternateChannelsModule.Aggregates.AlternateChannelMessageTypeIndicatorAgg
{
    public static class AlternateChannelMessageTypeIndicatorFactory
    {
        public static AlternateChannelMessageTypeIndicator CreateAlternateChannelMessageTypeIndicator(int alternateChannelType, string messageTypeIndicator, string description)
        {
            var instance = new AlternateChannelMessageTypeIndicator();

            // No argument is checked, so a null indicator or description is stored as null.
            instance.GenerateNewIdentity();

            instance.AlternateChannelType = alternateChannelType;
            instance.MessageTypeIndicator = messageTypeIndicator;
            instance.Description = description;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
