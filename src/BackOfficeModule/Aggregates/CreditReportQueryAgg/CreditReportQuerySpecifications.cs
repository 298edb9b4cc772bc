/*
 * Filters credit report requests. FullText keeps one status within a creation-date window,
 * optionally narrowed by identity number. ThirdPartyNotifiableQueries picks rows with status 1
 * created within a given number of calendar days.
 */
using System;
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditReportQueryAgg
{
    public static class CreditReportQuerySpecifications
    {
        public static Specification<CreditReportQuery> DefaultSpec()
        {
            return new TrueSpecification<CreditReportQuery>();
        }

        public static Specification<CreditReportQuery> FullText(
            int status,
            DateTime startDate, DateTime endDate, string text)
        {
            // Only the end bound is passed through UberUtil.AdjustTimeSpan, and both bounds are
            // inclusive.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            // status is an int compared with the byte column, so a value above 255 matches no row.
            Specification<CreditReportQuery> result = new DirectSpecification<CreditReportQuery>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);

            if (!String.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<CreditReportQuery> textSpec =
                    new DirectSpecification<CreditReportQuery>(c => c.IdentityNumber.Contains(text));

                // Blank text leaves this step out. Otherwise the identity number must contain the
                // text as a substring, on top of the status and date conditions.
                result &= textSpec;
            }

            return result;
        }

        public static Specification<CreditReportQuery> ThirdPartyNotifiableQueries(int daysCap)
        {
            // The day difference is counted by SQL Server against the server clock, so the cap is
            // in calendar days. The status value 1 is fixed here and is not a parameter.
            return new DirectSpecification<CreditReportQuery>(
                c => SqlFunctions.DateDiff("DD", c.CreatedDate, SqlFunctions.GetDate()) <= daysCap
                     && c.Status == 1);
        }
    }
}
