/*
 * Creates a MessageGroupTarget for a group id and identifier, then gives it a new identity and
 * stamps CreatedDate with local time. Neither argument is checked.
 */
using System;
using Domain.MainBoundedContext.MessagingModule.Aggregates.MessageGroupAgg;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.MessageGroupTargetAgg
{
	public static class MessageGroupTargetFactory
    {
		public static MessageGroupTarget CreateMessageGroupTarget(Guid messageGroupId, string targetIdentifier)
		{
			var messageGroupTarget = new MessageGroupTarget {
			MessageGroupId = messageGroupId,
			TargetIdentifier = targetIdentifier};
			messageGroupTarget.GenerateNewIdentity();
			messageGroupTarget.CreatedDate = DateTime.Now;
			return messageGroupTarget;
		}
    }
}
