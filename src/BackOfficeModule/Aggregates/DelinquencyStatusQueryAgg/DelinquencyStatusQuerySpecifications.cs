/*
 * Filters delinquency status requests. FullText matches one status within an inclusive
 * creation-date window, plus an optional identity-number substring. ThirdPartyNotifiableQueries
 * selects rows with status 1 whose creation is at most daysCap calendar days before the server's
 * current date.
 */
using System;
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.DelinquencyStatusQueryAgg
{
    public static class DelinquencyStatusQuerySpecifications
    {
        public static Specification<DelinquencyStatusQuery> DefaultSpec()
        {
            return new TrueSpecification<DelinquencyStatusQuery>();
        }

        public static Specification<DelinquencyStatusQuery> FullText(
            int status,
            DateTime startDate, DateTime endDate, string text)
        {
            // Only the end bound is adjusted, through UberUtil.AdjustTimeSpan. The start bound is
            // compared as given.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            // The int status is compared with the byte column, so values outside 0 to 255 match
            // nothing.
            Specification<DelinquencyStatusQuery> result = new DirectSpecification<DelinquencyStatusQuery>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);

            // Whitespace-only text counts as blank and adds no filter.
            if (!String.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<DelinquencyStatusQuery> textSpec =
                    new DirectSpecification<DelinquencyStatusQuery>(c => c.IdentityNumber.Contains(text));

                result &= textSpec;
            }

            return result;
        }

        public static Specification<DelinquencyStatusQuery> ThirdPartyNotifiableQueries(int daysCap)
        {
            // Example with daysCap 0: only rows created on the server's current calendar day pass,
            // since any earlier day gives a DATEDIFF of at least 1. SqlFunctions limit this filter
            // to queries run through the entity framework.
            return new DirectSpecification<DelinquencyStatusQuery>(
                c => SqlFunctions.DateDiff("DD", c.CreatedDate, SqlFunctions.GetDate()) <= daysCap
                     && c.Status == 1);
        }
    }
}
