/*
 * Builds the filter for listing training periods: a creation-date window and an exact status,
 * optionally narrowed by a text search.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.TrainingPeriodAgg
{
    public class TrainingPeriodSpecifications
    {
        public static Specification<TrainingPeriod> DefaultSpec()
        {
            return new TrueSpecification<TrainingPeriod>();
        }
        public static Specification<TrainingPeriod> TrainingPeriodWithDurationAndFilterText(DateTime startDate, DateTime endDate, string text, byte status)
        {
            // The end date passes through UberUtil.AdjustTimeSpan before use, and the window
            // includes both of its ends.
            endDate = UberUtil.AdjustTimeSpan(endDate);
            Specification<TrainingPeriod> spec = new DirectSpecification<TrainingPeriod>(
                x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);

            if (!string.IsNullOrWhiteSpace(text))
            {
                var specPeriod = new DirectSpecification<TrainingPeriod>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Description.Contains(text));
                var specCreatedBy = new DirectSpecification<TrainingPeriod>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate &&  x.CreatedBy.Contains(text));
                

                // With text, a period must also contain it in its description or in CreatedBy. For
                // example, a period with status 2 created inside the window and described as
                // "safety" matches the text "safe" when status 2 is requested.
                spec &= (specPeriod | specCreatedBy);
            }
            return spec;
        }

    }
}
