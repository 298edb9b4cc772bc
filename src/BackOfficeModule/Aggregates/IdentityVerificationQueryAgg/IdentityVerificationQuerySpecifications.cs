/*
 * Filters identity verification requests. FullText keeps one status within an inclusive
 * creation-date window and can add a text that must occur in any of six fields.
 * ThirdPartyNotifiableQueries selects status-1 rows within a calendar-day cap, and TransactionId
 * matches a transaction id exactly. The day-cap filter uses EF6 SqlFunctions, so it only works in
 * queries translated to SQL.
 */
using System;
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.IdentityVerificationQueryAgg
{
    public static class IdentityVerificationQuerySpecifications
    {
        public static Specification<IdentityVerificationQuery> DefaultSpec()
        {
            return new TrueSpecification<IdentityVerificationQuery>();
        }

        public static Specification<IdentityVerificationQuery> FullText(
            int status,
            DateTime startDate, DateTime endDate, string text)
        {
            // Only the end bound is passed through UberUtil.AdjustTimeSpan. The start bound is
            // compared with >= as given.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            // The int status is compared with the byte Status, so any value above 255 yields an
            // empty result.
            Specification<IdentityVerificationQuery> result = new DirectSpecification<IdentityVerificationQuery>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);

            // Null, empty or whitespace-only text skips the whole text block, leaving just the
            // status and date filter.
            if (!String.IsNullOrWhiteSpace(text))
            {
                // Each of the six text specifications tests one field for a substring. Adding a
                // searchable field means adding another spec here and joining it with | below.
                DirectSpecification<IdentityVerificationQuery> textSpec =
                    new DirectSpecification<IdentityVerificationQuery>(c => c.IdentityNumber.Contains(text));

                DirectSpecification<IdentityVerificationQuery> textSpec1 =
                    new DirectSpecification<IdentityVerificationQuery>(c => c.FirstName.Contains(text));

                DirectSpecification<IdentityVerificationQuery> textSpec2 =
                    new DirectSpecification<IdentityVerificationQuery>(c => c.LastName.Contains(text));

                DirectSpecification<IdentityVerificationQuery> textSpec3 =
                    new DirectSpecification<IdentityVerificationQuery>(c => c.OtherName.Contains(text));

                DirectSpecification<IdentityVerificationQuery> textSpec4 =
                    new DirectSpecification<IdentityVerificationQuery>(c => c.Surname.Contains(text));

                DirectSpecification<IdentityVerificationQuery> textSpec5 =
                    new DirectSpecification<IdentityVerificationQuery>(c => c.SerialNumber.Contains(text));

                // Any one matching field is enough. The joined test is added with &= and cannot
                // widen the status and date conditions. Example: text "12" matches a row whose
                // SerialNumber contains "12" even if no name field does, provided its status and
                // date also fit.
                result &= textSpec | textSpec1 | textSpec2 | textSpec3 | textSpec4 |
                          textSpec5;
            }

            return result;
        }

        public static Specification<IdentityVerificationQuery> ThirdPartyNotifiableQueries(int daysCap)
        {
            // DATEDIFF with DD counts calendar-day boundaries between CreatedDate and the server's
            // current time. So with daysCap 3, a row created late four days ago gives 4 and is
            // excluded, while one from three days ago gives 3 and is kept. Status 1 is fixed here.
            return new DirectSpecification<IdentityVerificationQuery>(
                c => SqlFunctions.DateDiff("DD", c.CreatedDate, SqlFunctions.GetDate()) <= daysCap
                     && c.Status == 1);
        }

        /// <summary>
        /// Exact TransactionId match. Nothing here enforces uniqueness, so more than one row can be
        /// returned.
        /// </summary>
        public static Specification<IdentityVerificationQuery> TransactionId(string transactionId)
        {
            return new DirectSpecification<IdentityVerificationQuery>(c => c.TransactionId == transactionId);
        }
    }
}
