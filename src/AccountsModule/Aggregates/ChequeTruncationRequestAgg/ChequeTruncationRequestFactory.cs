/*
 * Creates a new ChequeTruncationRequest by copying every argument onto the matching property,
 * stamping CreatedDate with local time and generating its identity before returning it.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ChequeTruncationRequestAgg
{
    public static class ChequeTruncationRequestFactory
    {
        /// <summary>
        /// Only customerAccountId is normalised: Guid.Empty becomes null, so the request carries no
        /// account link. All string and byte values, including null or empty strings, pass through
        /// unchanged.
        /// </summary>
        public static ChequeTruncationRequest CreateChequeTruncationRequest(
            Guid? customerAccountId, string resultCode, string reason, byte type, byte status, string currency, string refNumber, string drAccount, string drAmount, string crAccount, string crAmount, string postingDate, string narrative, string micr, string chequeNumber, string inputter, string branchNumber, string comments, string indicator, string unpaidCode, string transactionType)
        {
            ChequeTruncationRequest truncationRequest = new ChequeTruncationRequest()
            {
                CustomerAccountId = customerAccountId == Guid.Empty ? null : customerAccountId,
                ResultCode = resultCode,
                Reason = reason,
                Type = type,
                Status = status,
                Currency = currency,
                RefNumber = refNumber,
                DRAccount = drAccount,
                DRAmount = drAmount,
                CRAccount = crAccount,
                CRAmount = crAmount,
                PostingDate = postingDate,
                Narrative = narrative,
                MICR = micr,
                ChequeNumber = chequeNumber,
                Inputter = inputter,
                BranchNumber = branchNumber,
                Comments = comments,
                Indicator = indicator,
                UnpaidCode = unpaidCode,
                TransactionType = transactionType,
                CreatedDate = DateTime.Now
            };
            // Identity is generated after all properties are set; nothing shown here saves the
            // returned object.
            truncationRequest.GenerateNewIdentity();

            return truncationRequest;
        }
    }
}
