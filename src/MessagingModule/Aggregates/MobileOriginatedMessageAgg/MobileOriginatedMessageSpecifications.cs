/*
 * Filters mobile-originated messages by a creation-date range and optional search text. The end
 * date is adjusted before the inclusive range is built. Nonblank text is matched as a substring of
 * the number or the body, and those tests are ORed together and then ANDed with the range.
 */
using System;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.MobileOriginatedMessageAgg
{
	public static class MobileOriginatedMessageSpecifications
	{
		public static Specification<MobileOriginatedMessage> DefaultSpec()
		{
			return new TrueSpecification<MobileOriginatedMessage>();
		}

		public static Specification<MobileOriginatedMessage> FullText(DateTime startDate, DateTime endDate, string text)
		{
			endDate = endDate.AdjustTimeSpan();
			Specification<MobileOriginatedMessage> spec = new DirectSpecification<MobileOriginatedMessage>(m => m.CreatedDate >= startDate && m.CreatedDate <= endDate);
			// Null or whitespace-only text leaves only the date range in force.
			if (!string.IsNullOrWhiteSpace(text))
			{
				var byMSISDN = new DirectSpecification<MobileOriginatedMessage>(m => m.MSISDN.Contains(text));
				var byBody = new DirectSpecification<MobileOriginatedMessage>(m => m.Body.Contains(text));
				var byOperatorId = new DirectSpecification<MobileOriginatedMessage>(m => m.MSISDN.Contains(text));

				// The combined text match is built first and then ANDed in, so a message must fall
				// inside the dates and contain the text.
				Specification<MobileOriginatedMessage> searchText = byMSISDN | byBody | byOperatorId;
				spec &= searchText;
			}
			return spec;
		}
	}
}
