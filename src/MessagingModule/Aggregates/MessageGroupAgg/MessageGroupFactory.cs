/*
 * Creates a MessageGroup with a fresh identity and a local-time CreatedDate, narrowing the int
 * target and membership status to bytes.
 */
using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.MessageGroupAgg
{
    public static class MessageGroupFactory
    {
        public static MessageGroup CreateMessageGroup(string description, int target, int membershipStatus)
        {
            // The casts are unchecked by default, so out-of-range ints wrap: 256 would be stored
            // as 0.
            var messageGroup = new MessageGroup
            {
                Description = description,
                Target = (byte)target,
                MembershipStatus = (byte)membershipStatus
            };

            messageGroup.GenerateNewIdentity();
            messageGroup.CreatedDate = DateTime.Now;

            return messageGroup;
        }
    }
}
