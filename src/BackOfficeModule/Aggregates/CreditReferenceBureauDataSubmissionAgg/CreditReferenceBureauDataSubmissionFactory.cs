/*
 * Creates a data submission entry with a new identity, the two codes and the next due date as
 * given, and CreatedDate taken from the local clock.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditReferenceBureauDataSubmissionAgg
{
    public static class CreditReferenceBureauDataSubmissionFactory
    {
        /// <summary>
        /// nextSubmissionDate is stored with any time part; it is due from that day on.
        /// </summary>
        public static CreditReferenceBureauDataSubmission CreateCreditReferenceBureauDataSubmission(byte dataReference, byte submissionType, DateTime nextSubmissionDate)
        {
            var creditReferenceBureauDataSubmission = new CreditReferenceBureauDataSubmission();

            creditReferenceBureauDataSubmission.GenerateNewIdentity();

            creditReferenceBureauDataSubmission.DataReference = dataReference;

            creditReferenceBureauDataSubmission.SubmissionType = submissionType;

            // No rounding is done here. A value such as 18:00 on day D is stored as is and still
            // counts as due for all of day D, because the due filter compares against the midnight
            // after today.
            creditReferenceBureauDataSubmission.NextSubmissionDate = nextSubmissionDate;

            creditReferenceBureauDataSubmission.CreatedDate = DateTime.Now;

            return creditReferenceBureauDataSubmission;
        }
    }
}
