/*
 * Query predicates over ConsumerScoreQuery: a match-all default, a search by status and creation
 * date range with an optional identity number filter, and a filter for status-1 queries created
 * within a number of days. The day count is computed on the database side.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using System.Data.Entity.SqlServer;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.ConsumerScoreQueryAgg
{
    public static class ConsumerScoreQuerySpecifications
    {
        public static Specification<ConsumerScoreQuery> DefaultSpec()
        {
            Specification<ConsumerScoreQuery> specification = new TrueSpecification<ConsumerScoreQuery>();

            return specification;
        }

        //Search and list a full text search on each applicant's content
        public static Specification<ConsumerScoreQuery> FullText(int status, DateTime startDate, DateTime endDate, string text)
        {
            // AdjustTimeSpan is applied only to the end date, and both ends of the range are
            // inclusive.
            endDate = endDate.AdjustTimeSpan();

            Specification<ConsumerScoreQuery> specification =
                new DirectSpecification<ConsumerScoreQuery>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate 
                    && x.Status == status);

            // Whitespace text adds no filter; otherwise IdentityNumber must contain the text.
            if (!string.IsNullOrWhiteSpace(text))
            {
                Specification<ConsumerScoreQuery> textSpec = new DirectSpecification<ConsumerScoreQuery>(c => c.IdentityNumber.Contains(text));

                specification &= textSpec;
            }

            return specification;
        }

        //Queries with status 1 created within the given number of days
        public static Specification<ConsumerScoreQuery> ThirdPartyNotifiableQueries(int daysCap)
        {
            // SqlFunctions translate only inside LINQ to Entities, so this predicate cannot be
            // evaluated in memory. DateDiff with "DD" counts day boundaries crossed against the
            // database clock, so a query created at 23:59 is 1 day old at 00:01.
            Specification<ConsumerScoreQuery> specification =
                new DirectSpecification<ConsumerScoreQuery>
                    (c => SqlFunctions.DateDiff("DD", c.CreatedDate, SqlFunctions.GetDate()) <= daysCap && c.Status == 1);

            return specification;
        }
    }
}
