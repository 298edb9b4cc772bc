/*
 * Holds one direct debit request record and builds new ones through a static factory.
 * DirectDebitRequestFactory.CreateDirectDebitRequest gives the entity a fresh identity, copies
 * each of its arguments onto the matching property, turns an empty account id into null and stamps
 * the creation time, so records made through it arrive fully set up, unlike the bare constructor.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DirectDebitRequestAgg
{
    /// <summary>
    /// Amounts, account numbers and the posting date are kept as strings exactly as supplied, and
    /// nothing here parses or checks them; Type and Status are single bytes.
    /// </summary>
    public class DirectDebitRequest : Entity
    {
        public Guid? CustomerAccountId { get; set; }
        /// <summary>
        /// The setter is private, so code outside the class changes the account link only through
        /// CustomerAccountId.
        /// </summary>
        public virtual CustomerAccount CustomerAccount { get; private set; }
        public string ResultCode { get; set; }
        public string Reason { get; set; }
        public byte Type { get; set; }
        public byte Status { get; set; }
        public string Currency { get; set; }
        public string RefNumber { get; set; }
        public string CRAccount { get; set; }
        public string CRAmount { get; set; }
        public string DRAccount { get; set; }
        public string DRAmount { get; set; }
        public string PostingDate { get; set; }
        public string Narrative { get; set; }
        public string PolicyNo { get; set; }
        public string Inputter { get; set; }
        public string BranchNumber { get; set; }
        public string Comments { get; set; }
        public string Indicator { get; set; }
        public string UnpaidCode { get; set; }
        public string TransactionType { get; set; }
        public DirectDebitRequest()
        {

        }
    }

    #region Factory
    public static class DirectDebitRequestFactory
    {
        public static DirectDebitRequest CreateDirectDebitRequest(Guid? customerAccountId, string resultCode, string reason, byte type, byte status, string currency, string refNumber, string drAccount, string drAmount, string crAccount, string crAmount, string postingDate, string narrative, string policyNo, string inputter, string branchNumber, string comments, string indicator, string unpaidCode, string transactionType)
        {
            var obj = new DirectDebitRequest();
            obj.GenerateNewIdentity();
            // A null id and Guid.Empty both end up as null, so a caller passing Guid.Empty gets a
            // request with no linked account rather than a link to that value.
            obj.CustomerAccountId = customerAccountId == null || customerAccountId == Guid.Empty ? (Guid?)null : customerAccountId;
            obj.ResultCode = resultCode;
            obj.Reason = reason;
            obj.Type = type;
            obj.Status = status;
            obj.Currency = currency;
            obj.RefNumber = refNumber;
            obj.DRAccount = drAccount;
            obj.DRAmount = drAmount;
            obj.CRAccount = crAccount;
            obj.CRAmount = crAmount;
            obj.PostingDate = postingDate;
            obj.Narrative = narrative;
            obj.PolicyNo = policyNo;
            obj.Inputter = inputter;
            obj.BranchNumber = branchNumber;
            obj.Comments = comments;
            obj.Indicator = indicator;
            obj.UnpaidCode = unpaidCode;
            obj.TransactionType = transactionType;

            // Local time from DateTime.Now, not UTC.
            obj.CreatedDate = DateTime.Now;
            return obj;
        }
    }
    #endregion
}
