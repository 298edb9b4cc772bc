/*
 * Builds query specifications over loan aging spools: an unfiltered default, and one that bounds
 * CreatedDate to a date range and, when search text is given, also requires that text in the
 * reference or the creator name.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanAgingSpoolAgg
{
    public static class LoanAgingSpoolSpecifications
    {
        public static Specification<LoanAgingSpool> DefaultSpec()
        {
            Specification<LoanAgingSpool> specification = new TrueSpecification<LoanAgingSpool>();
            return specification;
        }

        public static Specification<LoanAgingSpool> LoanAgingSpoolsWithDateRangeAndFilter(
            DateTime startDate, DateTime endDate, string text)
        {

            // The adjusted end date becomes the inclusive upper bound of the range below.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<LoanAgingSpool> specification =
                new DirectSpecification<LoanAgingSpool>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);

            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<LoanAgingSpool> refSpec = new DirectSpecification<LoanAgingSpool>(c => c.Reference.Contains(text));

                DirectSpecification<LoanAgingSpool> createdBySpec = new DirectSpecification<LoanAgingSpool>(c => c.CreatedBy.Contains(text));

               
                // A spool matches if either field contains the text; the pair is then ANDed onto
                // the date range, so the text narrows the result and never widens the range.
                Specification<LoanAgingSpool> descriptionCreatedBySpec = refSpec | createdBySpec;

               
                specification &= descriptionCreatedBySpec;

            }


            return specification;
        }
    }
}
