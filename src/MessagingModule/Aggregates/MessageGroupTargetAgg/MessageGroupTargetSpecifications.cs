/*
 * Query specifications for message group targets. The default accepts every row, and the other
 * keeps only targets whose MessageGroupId equals the given id.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.MessageGroupTargetAgg
{
	public static class MessageGroupTargetSpecifications
	{
		public static Specification<MessageGroupTarget> DefaultSpec()
		{
			return new TrueSpecification<MessageGroupTarget>();
		}

		public static ISpecification<MessageGroupTarget> MessageGroupTargetWithMessageGroupId(Guid messageGroupId)
		{
			return new DirectSpecification<MessageGroupTarget>(x => x.MessageGroupId == messageGroupId);
		}
	}
}
