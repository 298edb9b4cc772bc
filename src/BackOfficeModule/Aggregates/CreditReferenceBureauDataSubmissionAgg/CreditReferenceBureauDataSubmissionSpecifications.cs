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
            return new DirectSpecification<CreditReferenceBureauDataSubmission>(x => x.DataReference == dataReference);
        }

        public static Specification<CreditReferenceBureauDataSubmission> WithSubmissionType(byte submissionType)
        {
            return new DirectSpecification<CreditReferenceBureauDataSubmission>(x => x.SubmissionType == submissionType);
        }

        /// <summary>
        /// Equality with DateTime.Today matches only dates at exactly midnight today; a stored time
        /// part or a missed day never matches.
        /// </summary>
        public static Specification<CreditReferenceBureauDataSubmission> DueCreditReferenceBureauDataSubmissions()
        {
            return new DirectSpecification<CreditReferenceBureauDataSubmission>(x => x.NextSubmissionDate == DateTime.Today);
        }
    }
}
