/*
 * Builds a new reconciliation entry for a period. It gives the entry a fresh identity and copies
 * the account number, trace and retrieval fields, amount, reference, remarks and transaction date,
 * then stamps CreatedDate with the local time.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelReconciliationEntryAgg
{
    public static class AlternateChannelReconciliationEntryFactory
    {
        public static AlternateChannelReconciliationEntry CreateAlternateChannelReconciliationEntry(Guid alternateChannelReconciliationPeriodId, Guid? customerAccountId, string primaryAccountNumber, string systemTraceAuditNumber, string retrievalReferenceNumber, decimal amount, string reference, string remarks, DateTime? transactionDate)
        {
            AlternateChannelReconciliationEntry entry = new AlternateChannelReconciliationEntry();
            entry.GenerateNewIdentity();
            entry.AlternateChannelReconciliationPeriodId = alternateChannelReconciliationPeriodId;
            // Guid.Empty is treated the same as null. For example, passing Guid.Empty stores
            // CustomerAccountId as null, so the entry has no customer account link rather than a
            // link to an all-zero id.
            entry.CustomerAccountId = customerAccountId != null && customerAccountId != Guid.Empty ? customerAccountId : null;
            entry.PrimaryAccountNumber = primaryAccountNumber;
            entry.SystemTraceAuditNumber = systemTraceAuditNumber;
            entry.RetrievalReferenceNumber = retrievalReferenceNumber;
            entry.Amount = amount;
            entry.Reference = reference;
            entry.Remarks = remarks;
            // TransactionDate may be null and is kept apart from CreatedDate, which records when
            // this object was built.
            entry.TransactionDate = transactionDate;
            entry.CreatedDate = DateTime.Now;
            return entry;
        }
    }
}
