/*
 * Holds one direct debit log record, covering originator, payer, schedule and cancellation
 * details, and builds new ones through a static factory.
 * DirectDebitRequestLogFactory.CreateDirectDebitRequestLog assigns a new identity, copies each of
 * its arguments onto the matching property, maps an empty account id to null and sets CreatedDate
 * to the current local time. That CreatedDate is the value DirectDebitRequestLogSpecifications
 * filters on by date range, and the optional CustomerAccount link is the path its customer-based
 * filters navigate.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DirectDebitRequestLogAgg
{
    /// <summary>
    /// Every business field here, including amounts, dates, the cancelled flag and status, is a
    /// string stored as given, so sorting or comparing them follows text rules rather than numeric
    /// or date rules.
    /// </summary>
    public class DirectDebitRequestLog : Entity
    {
        public Guid? CustomerAccountId { get; set; }
        /// <summary>
        /// The customer-based filters reach the customer through this navigation, so a log whose
        /// CustomerAccountId is null has no customer values for them to match.
        /// </summary>
        public virtual CustomerAccount CustomerAccount { get; private set; }
        public string Amount { get; set; }
        public string CancelledBy { get; set; }
        public string CollectionType { get; set; }
        public string DateCancelled { get; set; }
        public string DateOfEntry { get; set; }
        public string DueDate { get; set; }
        public string EndDate { get; set; }
        public string Frequency { get; set; }
        public string Inputter { get; set; }
        public string IsCancelled { get; set; }
        public string TransactionId { get; set; }
        public string OriginatorBankCode { get; set; }
        public string OriginatorBranchCode { get; set; }
        public string OriginatorAccount { get; set; }
        public string OriginatorCode { get; set; }
        public string PayerName { get; set; }
        public string PayerBankCode { get; set; }
        public string PayerBranchCode { get; set; }
        public string PayerAccountNo { get; set; }
        public string PayerMobileNumber { get; set; }
        public string Reference { get; set; }
        public string VerifiedBy { get; set; }
        public string Policy1 { get; set; }
        public string Policy2 { get; set; }
        public string ReasonCancelled { get; set; }
        public string StartDate { get; set; }
        public string Status { get; set; }
        public string LoanRef { get; set; }
        public string MISAccountNumber { get; set; }
        public string MISAccountDetails { get; set; }

        public DirectDebitRequestLog()
        {
        }
    }
    #region Factory
    public static class DirectDebitRequestLogFactory
    {
        /// <summary>
        /// Takes thirty-one arguments in a fixed positional order, and all but the first are
        /// strings, so the compiler will not notice two of them placed in each other's slot.
        /// </summary>
        public static DirectDebitRequestLog CreateDirectDebitRequestLog(Guid? customerAccountId,string amount, string cancelledBy, string collectionType, string dateCancelled, string dateOfEntry, string dueDate, string endDate, string frequency, string inputter, string isCancelled, string transactionId, string originatorBankCode, string originatorBranchCode, string originatorAccount, string originatorCode, string payerName, string payerBankCode, string payerBranchCode, string payerAccountNo, string payerMobileNumber, string reference, string verifiedBy, string policy1, string policy2, string reasonCancelled, string startDate, string status, string loanRef, string misAccountNumber, string misAccountDetails)
        {
            var obj = new DirectDebitRequestLog();
            // The identity is generated before any field is set, and no argument is checked, so
            // null strings are stored as null.
            obj.GenerateNewIdentity();
            // Same rule as the request factory: both null and Guid.Empty become null, leaving the
            // log without a linked account.
            obj.CustomerAccountId = customerAccountId == null || customerAccountId == Guid.Empty ? (Guid?)null : customerAccountId;
            obj.Amount = amount;
            obj.CancelledBy = cancelledBy;
            obj.CollectionType = collectionType;
            obj.DateCancelled = dateCancelled;
            obj.DateOfEntry = dateOfEntry;
            obj.DueDate = dueDate;
            obj.EndDate = endDate;
            obj.Frequency = frequency;
            obj.Inputter = inputter;
            obj.IsCancelled = isCancelled;
            obj.TransactionId = transactionId;
            obj.OriginatorBankCode = originatorBankCode;
            obj.OriginatorBranchCode = originatorBranchCode;
            obj.OriginatorAccount = originatorAccount;
            obj.OriginatorCode = originatorCode;
            obj.PayerName = payerName;
            obj.PayerBankCode = payerBankCode;
            obj.PayerBranchCode = payerBranchCode;
            obj.PayerAccountNo = payerAccountNo;
            obj.PayerMobileNumber = payerMobileNumber;
            obj.Reference = reference;
            obj.VerifiedBy = verifiedBy;
            obj.Policy1 = policy1;
            obj.Policy2 = policy2;
            obj.ReasonCancelled = reasonCancelled;
            obj.StartDate = startDate;
            obj.Status = status;
            obj.LoanRef = loanRef;
            obj.MISAccountNumber = misAccountNumber;
            obj.MISAccountDetails = misAccountDetails;

            // The date-range filter compares against this local-time stamp, so callers must give
            // their range in local time as well.
            obj.CreatedDate = DateTime.Now;
            return obj;
        }
    }
    #endregion
}
