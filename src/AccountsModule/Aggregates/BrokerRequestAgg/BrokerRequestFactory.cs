/*
 * Creates a new BrokerRequest with a fresh identity from card, terminal and payload data, and
 * stamps it with the local creation time.
 */
using System;




using Domain.Seedwork;



namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BrokerRequestAgg

{
    public static class BrokerRequestFactory

    {

        public static BrokerRequest CreateBrokerRequest(Guid? customerId, Guid? pointOfSaleTerminalId, int transactionType, string transactionCode, decimal transactionAmount, string cardNumber, string uniqueTransactionIdentifier, string callbackPayload, string incomingCipherTextPayload, string incomingPlainTextPayload, string systemTraceAuditNumber)

        {

            var item = new BrokerRequest();



            item.GenerateNewIdentity();



            // A missing id and Guid.Empty both become null. Stored rows therefore never hold
            // Guid.Empty here, and a query for "no customer" must test for null.
            item.CustomerId = (customerId != null && customerId != Guid.Empty)? customerId : null;

            // The terminal id gets the same handling: Guid.Empty is stored as null.
            item.PointOfSaleTerminalId = (pointOfSaleTerminalId != null && pointOfSaleTerminalId != Guid.Empty)? pointOfSaleTerminalId : null;

            // Narrowed to byte. In the default unchecked context 257 would be stored as 1.
            item.TransactionType = (byte)transactionType;

            item.TransactionCode = transactionCode;

            item.TransactionAmount = transactionAmount;

            item.CardNumber = cardNumber;

            item.CallbackPayload = callbackPayload;

            item.UniqueTransactionIdentifier = uniqueTransactionIdentifier;

            item.IncomingCipherTextPayload = incomingCipherTextPayload;

            item.IncomingPlainTextPayload = incomingPlainTextPayload;

            item.SystemTraceAuditNumber = systemTraceAuditNumber;

            item.CreatedDate = DateTime.Now;

            return item;

        }

    }

}
