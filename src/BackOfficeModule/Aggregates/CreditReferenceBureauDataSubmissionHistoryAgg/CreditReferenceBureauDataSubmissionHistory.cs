/*
 * Logs one attempt to send a data submission. It holds the payload in Data, the third party's
 * reply, flags and codes, and the later callback status and record counts, and links to its
 * submission entry through CreditReferenceBureauDataSubmissionId.
 */
using System;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditReferenceBureauDataSubmissionAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditReferenceBureauDataSubmissionHistoryAgg
{
    public class CreditReferenceBureauDataSubmissionHistory : Entity
    {
        public Guid CreditReferenceBureauDataSubmissionId { get; set; }

        public virtual CreditReferenceBureauDataSubmission CreditReferenceBureauDataSubmission { get; set; }

        public string Data { get; set; }

        /// <summary>
        /// Together with CBSHasQueried, this flag decides whether IsThirdPartyNotNotified selects
        /// the row.
        /// </summary>
        public bool IsThirdPartyNotified { get; set; }
        public string ThirdPartyResponse { get; set; }
        public string ThirdPartyTransactionId { get; set; }
        public bool IsThirdPartySuccessful { get; set; }

        public bool ThirdPartyHasError { get; set; }

        public bool CBSHasQueried { get; set; }
        public string ThirdPartyAPICode { get; set; }
        public string ThirdPartyAPICodeDescription { get; set; }

        public string CallbackResponse { get; set; }
        public string CallbackStatus { get; set; }
        /// <summary>
        /// Counts taken from the callback. Nothing here requires passed plus rejected to equal this
        /// count.
        /// </summary>
        public int CallbackRecordCount { get; set; }
        public int CallbackRecordsPassed { get; set; }
        public int CallbackRecordsRejected { get; set; }
        public string SystemTraceAuditNumber { get; set; }
    }
}
