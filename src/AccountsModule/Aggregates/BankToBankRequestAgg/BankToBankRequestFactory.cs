/*
 * Builds a new BankToBankRequest entity from the raw fields of a bank-to-bank transaction, giving
 * it a fresh identity and a creation timestamp. Apart from turning empty Guid keys into null,
 * every value is copied exactly as passed, with no validation. The populated entity is returned to
 * the caller, and nothing in this method stores it.
 */
using System;
using Infrastructure.Crosscutting.Framework.Utils;
using Domain.MainBoundedContext.AccountsModule.Aggregates.BankToBankRequestEntryAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BankToBankRequestAgg
{
    public static class BankToBankRequestFactory
    {
        public static BankToBankRequest CreateBankToBankRequest(Guid? branchId, Guid? chartOfAccountId,
            string transactionReferenceCode, string transactionDate, decimal totalAmount, string currency,
            string documentReferenceNumber, string bankCode, string branchCode, string paymentDate,
            string paymentReferenceCode, string paymentCode, string paymentMode, decimal paymentAmount,
            string additionalInfo, string accountNumber, string accountName, string institutionCode,
            string institutionName, string systemTraceAuditNumber, DateTime? valueDate)

        {
            var bankToBankRequest = new BankToBankRequest();
            // The identity comes from the entity's own GenerateNewIdentity call rather than from a
            // parameter, so callers cannot supply an id.
            bankToBankRequest.GenerateNewIdentity();

            // Null and Guid.Empty both end up as null, so an unset branch or chart of account is
            // stored as no link rather than a link to an empty id.
            bankToBankRequest.BranchId = (branchId != null && branchId != Guid.Empty) ? branchId : null;
            bankToBankRequest.ChartOfAccountId = (chartOfAccountId != null && chartOfAccountId != Guid.Empty) ? chartOfAccountId : null;
            bankToBankRequest.TransactionReferenceCode = transactionReferenceCode;
            // TransactionDate and PaymentDate are kept as the strings received, unparsed;
            // ValueDate is the only typed date taken from the caller.
            bankToBankRequest.TransactionDate = transactionDate;
            bankToBankRequest.TotalAmount = totalAmount;
            bankToBankRequest.Currency = currency;
            bankToBankRequest.DocumentReferenceNumber = documentReferenceNumber;
            bankToBankRequest.BankCode = bankCode;
            bankToBankRequest.BranchCode = branchCode;
            bankToBankRequest.PaymentDate = paymentDate;
            bankToBankRequest.PaymentReferenceCode = paymentReferenceCode;
            bankToBankRequest.PaymentCode = paymentCode;
            bankToBankRequest.PaymentMode = paymentMode;
            bankToBankRequest.PaymentAmount = paymentAmount;
            bankToBankRequest.AdditionalInfo = additionalInfo;
            bankToBankRequest.AccountNumber = accountNumber;
            bankToBankRequest.AccountName = accountName;
            bankToBankRequest.InstitutionCode = institutionCode;
            bankToBankRequest.InstitutionName = institutionName;
            bankToBankRequest.SystemTraceAuditNumber = systemTraceAuditNumber;
            bankToBankRequest.ValueDate = valueDate;
            // DateTime.Now gives the server's local time, not UTC.
            bankToBankRequest.CreatedDate = DateTime.Now;

            return bankToBankRequest;
        }
    }
}
