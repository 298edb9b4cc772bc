/*
 * Filters history rows. FullText narrows one submission's rows to a creation-date window plus an
 * optional search text, the With methods find rows by an exact key, and IsThirdPartyNotNotified
 * finds recent rows that are queried but not yet notified. IsThirdPartyNotNotified uses EF6
 * SqlFunctions, which work only inside LINQ to Entities queries, so that filter cannot be
 * evaluated in memory.
 */
using System;
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditReferenceBureauDataSubmissionHistoryAgg
{
    public static class CreditReferenceBureauDataSubmissionHistorySpecifications
    {
        public static Specification<CreditReferenceBureauDataSubmissionHistory> DefaultSpec()
        {
            return new TrueSpecification<CreditReferenceBureauDataSubmissionHistory>();
        }

        public static Specification<CreditReferenceBureauDataSubmissionHistory> FullText(
            Guid creditReferenceBureauDataSubmissionId,DateTime startDate, DateTime endDate, string text)
        {
            // Only the end bound goes through UberUtil.AdjustTimeSpan before the inclusive <=
            // test. The start bound is used as given with >=.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<CreditReferenceBureauDataSubmissionHistory> result = new DirectSpecification<CreditReferenceBureauDataSubmissionHistory>(x => x.CreditReferenceBureauDataSubmissionId == creditReferenceBureauDataSubmissionId && x.CreatedDate >= startDate && x.CreatedDate <= endDate);

            // Blank or whitespace-only text adds no condition, so the result is the id and date
            // filter alone.
            if (!String.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<CreditReferenceBureauDataSubmissionHistory> textSpec =
                    new DirectSpecification<CreditReferenceBureauDataSubmissionHistory>(x =>
                        x.ThirdPartyTransactionId.Contains(text));

                DirectSpecification<CreditReferenceBureauDataSubmissionHistory> textSpec1 =
                    new DirectSpecification<CreditReferenceBureauDataSubmissionHistory>(x => x.ThirdPartyAPICode.Contains(text));

                DirectSpecification<CreditReferenceBureauDataSubmissionHistory> textSpec2 =
                    new DirectSpecification<CreditReferenceBureauDataSubmissionHistory>(x => x.ThirdPartyAPICodeDescription.Contains(text));

                // A row passes if any of the three fields contains the text. The three tests are
                // joined with | and then added to the base filter with &=, so the id and date
                // conditions still apply.
                result &= textSpec | textSpec1 | textSpec2;
            }

            return result;
        }

        public static Specification<CreditReferenceBureauDataSubmissionHistory> WithCreditReferenceBureauDataSubmissionId(Guid creditReferenceBureauDataSubmissionId)
        {
            return new DirectSpecification<CreditReferenceBureauDataSubmissionHistory>(x =>
                        x.CreditReferenceBureauDataSubmissionId == creditReferenceBureauDataSubmissionId );
        }

        /// <summary>
        /// Exact string match. Nothing here makes the trace number unique, so several rows can
        /// match.
        /// </summary>
        public static Specification<CreditReferenceBureauDataSubmissionHistory> WithSystemTraceAuditNumber(string systemTraceAuditNumber)
        {
            return new DirectSpecification<CreditReferenceBureauDataSubmissionHistory>(x =>
                x.SystemTraceAuditNumber == systemTraceAuditNumber);
        }

        public static Specification<CreditReferenceBureauDataSubmissionHistory> WithThirdPartyTransactionId(string thirdPartyTransactionId)
        {
            return new DirectSpecification<CreditReferenceBureauDataSubmissionHistory>(x =>
                x.ThirdPartyTransactionId == thirdPartyTransactionId);
        }

        public static Specification<CreditReferenceBureauDataSubmissionHistory> IsThirdPartyNotNotified(int daysCap)
        {
            // DATEDIFF with DD counts the midnights crossed between CreatedDate and the server's
            // current time, not full 24-hour spans. Example with daysCap 2: a row created late on
            // the day before yesterday gives 2 and is kept, while a row from three days back gives
            // 3 and is dropped.
            return new DirectSpecification<CreditReferenceBureauDataSubmissionHistory>(x =>
                x.CBSHasQueried && !x.IsThirdPartyNotified && SqlFunctions.DateDiff("DD", x.CreatedDate, SqlFunctions.GetDate()) <= daysCap);
        }
    }
}
