/*
 * Filters identity scrub requests. FullText combines one status, an inclusive creation-date window
 * and an optional text searched in identity number or full name. ThirdPartyNotifiableQueries picks
 * status-1 rows within a calendar-day cap. TransactionId finds rows by exact transaction id.
 */
using System;
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.IdentityScrubQueryAgg
{
    public static class IdentityScrubQuerySpecifications
    {
        public static Specification<IdentityScrubQuery> DefaultSpec()
        {
            return new TrueSpecification<IdentityScrubQuery>();
        }

        public static Specification<IdentityScrubQuery> FullText(
            int status,
            DateTime startDate, DateTime endDate, string text)
        {
            // The end date goes through UberUtil.AdjustTimeSpan before the inclusive comparison,
            // and the start date is used unchanged.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            // Status is compared as an int against the byte column, so a value above 255 returns
            // no rows.
            Specification<IdentityScrubQuery> result = new DirectSpecification<IdentityScrubQuery>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);

            if (!String.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<IdentityScrubQuery> textSpec =
                    new DirectSpecification<IdentityScrubQuery>(c => c.IdentityNumber.Contains(text));

                DirectSpecification<IdentityScrubQuery> textSpec1 =
                    new DirectSpecification<IdentityScrubQuery>(c => c.FullName.Contains(text));

                // A row passes when either IdentityNumber or FullName contains the text. That
                // either-or test is joined with | and then added to the status and date conditions
                // with &=.
                result &= textSpec | textSpec1;
            }

            return result;
        }

        public static Specification<IdentityScrubQuery> ThirdPartyNotifiableQueries(int daysCap)
        {
            // DATEDIFF DD counts midnights crossed against the database server's clock. For
            // example, with daysCap 1, rows from today and yesterday pass. Status 1 is fixed in
            // the filter.
            return new DirectSpecification<IdentityScrubQuery>(
                c => SqlFunctions.DateDiff("DD", c.CreatedDate, SqlFunctions.GetDate()) <= daysCap
                     && c.Status == 1);
        }

        /// <summary>
        /// Exact match on TransactionId. Nothing here makes it unique, so callers can get more than
        /// one row.
        /// </summary>
        public static Specification<IdentityScrubQuery> TransactionId(string transactionId)
        {
            return new DirectSpecification<IdentityScrubQuery>(c => c.TransactionId == transactionId);
        }
    }
}
