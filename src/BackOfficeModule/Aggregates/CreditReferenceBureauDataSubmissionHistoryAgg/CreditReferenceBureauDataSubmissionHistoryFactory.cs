/*
 * Turns the results of one submission attempt into a new history row in a single call. Each
 * parameter is copied to the property of the same name, a new identity is generated, and
 * CreatedDate is set from the local clock. Several neighbouring parameters share a type (the three
 * callback counts are ints in a row), so argument order matters at each call site.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditReferenceBureauDataSubmissionHistoryAgg
{
    public static class CreditReferenceBureauDataSubmissionHistoryFactory
    {
        public static CreditReferenceBureauDataSubmissionHistory CreateCreditReferenceBureauDataSubmissionHistory(
            Guid creditReferenceBureauDataSubmissionId,
            string data, bool isThirdPartyNotified, string thirdPartyResponse, bool isThirdPartySuccessful,
            bool thirdPartyHasError,
            bool cbsHasQueried,
            string thirdPartyAPICode, string thirdPartyAPICodeDescription,
            string thirdPartyTransactionId, string systemTraceAuditNumber,

            string callbackResponse, string callbackStatus, int callbackRecordCount, int callbackRecordsPassed,
            int callbackRecordsRejected)

        {
            var creditReferenceBureauDataSubmissionHistory = new CreditReferenceBureauDataSubmissionHistory();

            creditReferenceBureauDataSubmissionHistory.GenerateNewIdentity();

            // Only the foreign key is set. The CreditReferenceBureauDataSubmission navigation
            // stays null until it is loaded or assigned.
            creditReferenceBureauDataSubmissionHistory.CreditReferenceBureauDataSubmissionId = creditReferenceBureauDataSubmissionId;

            creditReferenceBureauDataSubmissionHistory.Data = data;

            creditReferenceBureauDataSubmissionHistory.IsThirdPartyNotified = isThirdPartyNotified;

            creditReferenceBureauDataSubmissionHistory.ThirdPartyResponse = thirdPartyResponse;

            creditReferenceBureauDataSubmissionHistory.IsThirdPartySuccessful = isThirdPartySuccessful;

            creditReferenceBureauDataSubmissionHistory.ThirdPartyHasError = thirdPartyHasError;

            creditReferenceBureauDataSubmissionHistory.CBSHasQueried = cbsHasQueried;

            creditReferenceBureauDataSubmissionHistory.ThirdPartyAPICode = thirdPartyAPICode;

            creditReferenceBureauDataSubmissionHistory.ThirdPartyAPICodeDescription = thirdPartyAPICodeDescription;

            // In the signature, thirdPartyTransactionId and systemTraceAuditNumber come after the
            // API code pair, which is a different order from the property declarations, so compare
            // by name when editing.
            creditReferenceBureauDataSubmissionHistory.ThirdPartyTransactionId = thirdPartyTransactionId;

            creditReferenceBureauDataSubmissionHistory.SystemTraceAuditNumber = systemTraceAuditNumber;

            creditReferenceBureauDataSubmissionHistory.CallbackResponse = callbackResponse;

            creditReferenceBureauDataSubmissionHistory.CallbackStatus = callbackStatus;

            // The three callback counts are stored without checks, so zero or negative values pass
            // through unchanged.
            creditReferenceBureauDataSubmissionHistory.CallbackRecordCount = callbackRecordCount;

            creditReferenceBureauDataSubmissionHistory.CallbackRecordsPassed = callbackRecordsPassed;

            creditReferenceBureauDataSubmissionHistory.CallbackRecordsRejected = callbackRecordsRejected;

            // FullText's date range and IsThirdPartyNotNotified's day cap both test CreatedDate.
            // It is set from process local time, while the day cap compares it with the database
            // server's clock.
            creditReferenceBureauDataSubmissionHistory.CreatedDate = DateTime.Now;

            return creditReferenceBureauDataSubmissionHistory;
        }
    }
}
