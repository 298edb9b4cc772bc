/*
 * Builds specifications for querying surveys: either all surveys, or those created within a date
 * range whose Description may also have to contain given text.
 */
using System;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.SurveyAgg
{
    public static class SurveySpecifications
    {
        //Functions which build the query
        public static Specification<Survey> DefaultSpec()
        {
            return new TrueSpecification<Survey>();
        }

        public static Specification<Survey> FullText(DateTime startDate, DateTime endDate, string text)
        {
            // The end date passes through UberUtil.AdjustTimeSpan before use, and both resulting
            // bounds are inclusive when compared with CreatedDate.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<Survey> spec = new DirectSpecification<Survey>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);
            // Blank text leaves just the date-range filter.
            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<Survey> subSpec =
                    new DirectSpecification<Survey>(c => c.Description.Contains(text));
                spec &= subSpec;
            }

            return spec;
        }
    }
}
