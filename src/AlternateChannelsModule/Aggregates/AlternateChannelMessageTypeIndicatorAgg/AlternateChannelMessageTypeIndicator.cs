/*
 * Entity that links an integer alternate channel type to a message type indicator string and a
 * free-text description, with no behaviour of its own.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AlternateChannelsModule.Aggregates.AlternateChannelMessageTypeIndicatorAgg
{
    public class AlternateChannelMessageTypeIndicator : Entity
    {
        public int AlternateChannelType { get; set; }
        public string MessageTypeIndicator { get; set; }
        public string Description { get; set; }

        public AlternateChannelMessageTypeIndicator()
        {
        }
    }
}
