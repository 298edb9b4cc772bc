/*
 * Builds specifications that select ReportSpool records by creation date and optional search text.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ReportSpoolAgg
{
    public static class ReportSpoolSpecifications
    {
        public static Specification<ReportSpool> DefaultSpec()
        {
            Specification<ReportSpool> specification = new TrueSpecification<ReportSpool>();
            return specification;
        }

        public static Specification<ReportSpool> ReportSpoolsWithDateRangeAndFilter(DateTime startDate, DateTime endDate, string text)
        {
            // Both bounds on CreatedDate are inclusive, and the end bound uses the value returned
            // by UberUtil.AdjustTimeSpan rather than the raw endDate.
            endDate = UberUtil.AdjustTimeSpan(endDate);
            Specification<ReportSpool> spec = new DirectSpecification<ReportSpool>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);

            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec1 = new DirectSpecification<ReportSpool>(c => c.Reference.Contains(text));
                var spec2 = new DirectSpecification<ReportSpool>(c => c.CreatedBy.Contains(text));

                // The parentheses let the text match either Reference or CreatedBy while the date
                // range still applies to both. Without them, & would bind first, and a CreatedBy
                // match would bypass the dates.
                spec = spec & (spec1 | spec2);
            }
            return spec;
        }
    }
}
