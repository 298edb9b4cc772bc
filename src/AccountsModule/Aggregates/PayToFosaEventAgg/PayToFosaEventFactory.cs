/*
 * Creates a PayToFosaEvent from raw transaction values and gives it a fresh identity and a
 * local-time CreatedDate. Most arguments are copied straight onto the matching properties with no
 * validation or parsing, so string dates and codes arrive exactly as passed. The two optional
 * foreign keys are normalised so that an empty Guid is never stored as a link. SerialNumber,
 * Status, RecordStatus, Remarks, the audit fields and ExceptionMessage are not parameters, so they
 * keep their defaults of 0 or null.
 */
using System;
using Infrastructure.Crosscutting.Framework.Extensions;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.PayToFosaEventAgg
{
    public static class PayToFosaEventFactory
    {
        public static PayToFosaEvent CreatePayToFosaEvent(Guid? branchId, Guid? chartOfAccountId, string transactionId, string transactionDate, string transactionType, string acctNo, decimal amount, decimal bookedBalance, decimal clearedBalance, string currency, string custMemoLine1, string custMemoLine2, string custMemoLine3, byte eventType, string exchangeRate, string narration, string paymentRef, string postingDate, string thirdPartyValueDate, DateTime? valueDate)
        {
            PayToFosaEvent payToFosaEvent = new PayToFosaEvent();
            payToFosaEvent.GenerateNewIdentity();
            // Both null and Guid.Empty become null, so a caller passing Guid.Empty for "no branch"
            // gets an unlinked event, and any other Guid is kept unchanged. The (Guid?) cast gives
            // both branches of the conditional the same type.
            payToFosaEvent.BranchId = (branchId == null || branchId == Guid.Empty) ? null : (Guid?)branchId;
            payToFosaEvent.ChartOfAccountId = (chartOfAccountId == null || chartOfAccountId == Guid.Empty) ? null : (Guid?)chartOfAccountId;
            payToFosaEvent.TransactionId = transactionId;
            payToFosaEvent.TransactionDate = transactionDate;
            payToFosaEvent.TransactionType = transactionType;
            payToFosaEvent.AcctNo = acctNo;
            payToFosaEvent.Amount = amount;
            payToFosaEvent.BookedBalance = bookedBalance;
            payToFosaEvent.ClearedBalance = clearedBalance;
            payToFosaEvent.Currency = currency;
            payToFosaEvent.CustMemoLine1 = custMemoLine1;
            payToFosaEvent.CustMemoLine2 = custMemoLine2;
            payToFosaEvent.CustMemoLine3 = custMemoLine3;
            payToFosaEvent.EventType = eventType;
            payToFosaEvent.ExchangeRate = exchangeRate;
            payToFosaEvent.Narration = narration;
            payToFosaEvent.PaymentRef = paymentRef;
            payToFosaEvent.PostingDate = postingDate;
            payToFosaEvent.ThirdPartyValueDate = thirdPartyValueDate;
            payToFosaEvent.ValueDate = valueDate;
            payToFosaEvent.CreatedDate = DateTime.Now;
            return payToFosaEvent;
        }
    }
}
