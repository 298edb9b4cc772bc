/*
 * Entity for a named message group whose Target and MembershipStatus codes each fit in one byte (0
 * to 255).
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.MessageGroupAgg
{
    public class MessageGroup : Entity
    {
        public string Description { get; set; }

        public byte Target { get; set; }

        public byte MembershipStatus { get; set; }
    }
}
