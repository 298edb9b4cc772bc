/*
 * An entity tying one target identifier string to a message group by its Guid key; the group
 * navigation property has a private setter.
 */
using System;
using Domain.MainBoundedContext.MessagingModule.Aggregates.MessageGroupAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.MessageGroupTargetAgg
{
	public class MessageGroupTarget : Entity
	{

		public Guid MessageGroupId { get; set; }
		public virtual MessageGroup MessageGroup { get; private set; }
		
		public string TargetIdentifier { get; set; }
	}
}
