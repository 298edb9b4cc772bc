/*
 * Creates a new BankToMobileRequest with a fresh identity, copies the incoming request data
 * unchanged and stamps CreatedDate with the local time.
 */
using System;




using Domain.Seedwork;



namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BankToMobileRequestAgg

{
    public static class BankToMobileRequestFactory

    {

        public static BankToMobileRequest CreateBankToMobileRequest(int origin, int transactionType, string accountNumber, string transactionCode, string uniqueTransactionIdentifier, decimal transactionAmount, string callbackPayload, string incomingCipherTextPayload, string incomingPlainTextPayload, string systemTraceAuditNumber)

        {

            var item = new BankToMobileRequest();



            item.GenerateNewIdentity();



            // The int codes are narrowed to byte. In the default unchecked context a value outside
            // 0 to 255 wraps, so 256 becomes 0 and 300 becomes 44.
            item.Origin = (byte)origin;

            item.TransactionType = (byte)transactionType;

            item.AccountNumber = accountNumber;

            item.TransactionCode = transactionCode;

            item.UniqueTransactionIdentifier = uniqueTransactionIdentifier;

            item.TransactionAmount = transactionAmount;

            item.CallbackPayload = callbackPayload;

            item.IncomingCipherTextPayload = incomingCipherTextPayload;

            item.IncomingPlainTextPayload = incomingPlainTextPayload;

            item.SystemTraceAuditNumber = systemTraceAuditNumber;

            // CustomerAccountId, the outgoing payloads, the IPN fields and Status are left at
            // their type defaults.
            item.CreatedDate = DateTime.Now;

            return item;

        }

    }

}
