/*
 * Builds filters over data submission entries: one that matches every entry, exact matches on
 * either byte code, and a filter for entries that are due by the end of today.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditReferenceBureauDataSubmissionAgg
{
    public static class CreditReferenceBureauDataSubmissionSpecifications
    {
        public static Specification<CreditReferenceBureauDataSubmission> DefaultSpec()
        {
            return new TrueSpecification<CreditReferenceBureauDataSubmission>();
        }

        public static Specification<CreditReferenceBureauDataSubmission> WithDataReference(byte dataReference)
        {
            // Plain byte equality. The meaning of each code is left to callers.
            return new DirectSpecification<CreditReferenceBureauDataSubmission>(x => x.DataReference == dataReference);
        }

        public static Specification<CreditReferenceBureauDataSubmission> WithSubmissionType(byte submissionType)
        {
            return new DirectSpecification<CreditReferenceBureauDataSubmission>(x => x.SubmissionType == submissionType);
        }

        /// <summary>
        /// Matches submissions whose next submission date falls on or before today, whatever its time part.
        /// </summary>
        public static Specification<CreditReferenceBureauDataSubmission> DueCreditReferenceBureauDataSubmissions()
        {
            // This is computed once, when the specification is built, and the lambda captures it,
            // so a specification object kept past midnight still uses the earlier day. Example: on
            // day D this is 00:00 on day D+1, so 23:59 on day D matches and 00:00 on day D+1 does
            // not.
            var tomorrow = DateTime.Today.AddDays(1);

            return new DirectSpecification<CreditReferenceBureauDataSubmission>(x => x.NextSubmissionDate < tomorrow);
        }
    }
}
