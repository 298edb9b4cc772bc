/*
 * Query predicates over CreditInformationQuery that mirror the consumer score ones. They are a
 * match-all default, a search by status and inclusive creation date range that can be narrowed by
 * identity number, and a database-side filter for recent status-1 queries.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using System.Data.Entity.SqlServer;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryAgg
{
    public static class CreditInformationQuerySpecifications
    {
        public static Specification<CreditInformationQuery> DefaultSpec()
        {
            Specification<CreditInformationQuery> specification = new TrueSpecification<CreditInformationQuery>();

            return specification;
        }

        //Search and list a full text search on each applicant's content
        public static Specification<CreditInformationQuery> FullText(int status, DateTime startDate, DateTime endDate, string text)
        {
            // Only the end date passes through AdjustTimeSpan, and startDate is used unchanged.
            endDate = endDate.AdjustTimeSpan();

            Specification<CreditInformationQuery> specification =
                new DirectSpecification<CreditInformationQuery>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate 
                    && x.Status == status);

            // The identity number filter is added only for non-blank text and is ANDed with the
            // date and status condition.
            if (!string.IsNullOrWhiteSpace(text))
            {
                Specification<CreditInformationQuery> textSpec = new DirectSpecification<CreditInformationQuery>(c => c.IdentityNumber.Contains(text));

                specification &= textSpec;
            }

            return specification;
        }

        //Queries with status 1 created within the given number of days
        public static Specification<CreditInformationQuery> ThirdPartyNotifiableQueries(int daysCap)
        {
            // Evaluated only inside LINQ to Entities because of SqlFunctions. DateDiff "DD" counts
            // midnights crossed using the database server clock, so with daysCap 0 only queries
            // created on the server's current day pass.
            Specification<CreditInformationQuery> specification =
                new DirectSpecification<CreditInformationQuery>
                    (c => SqlFunctions.DateDiff("DD", c.CreatedDate, SqlFunctions.GetDate()) <= daysCap && c.Status == 1);

            return specification;
        }
    }
}
