/*
 * Creates a refund batch entry with a new identity and a local creation time, turning each
 * optional id that is Guid.Empty into null; Status and ExceptionMessage are left at their
 * defaults.
 */
using System;
using Domain.Seedwork;



namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundBatchEntryAgg
{
    public static class RefundBatchEntryFactory
    {
        public static RefundBatchEntry CreateRefundBatchEntry(Guid refundBatchId, int entryType, Guid? refundNotificationId, Guid? refundTypeId, Guid? customerId, 
            Guid? debitCustomerAccountId, Guid? creditCustomerAccountId, decimal principal, decimal interest, string remarks)
        {
            var refundBatchEntry = new RefundBatchEntry();
            refundBatchEntry.GenerateNewIdentity();

            // The batch id is stored as given, with no Guid.Empty check.
            refundBatchEntry.RefundBatchId = refundBatchId;
            // Unchecked cast: an int outside 0 to 255 wraps instead of failing.
            refundBatchEntry.EntryType = (byte)entryType; 
            // Example: passing Guid.Empty or null stores null, so an empty id never becomes a
            // link; any other value is kept as given.
            refundBatchEntry.RefundNotificationId = refundNotificationId != null && refundNotificationId != Guid.Empty ? refundNotificationId : null;
            refundBatchEntry.RefundTypeId = refundTypeId != null && refundTypeId != Guid.Empty ? refundTypeId : null;
            refundBatchEntry.CustomerId = customerId != null && customerId != Guid.Empty ? customerId : null; ;
            refundBatchEntry.DebitCustomerAccountId = debitCustomerAccountId != null && debitCustomerAccountId != Guid.Empty ? debitCustomerAccountId : null;
            refundBatchEntry.CreditCustomerAccountId = creditCustomerAccountId != null && creditCustomerAccountId != Guid.Empty ? creditCustomerAccountId : null; ;
            refundBatchEntry.Principal = principal;
            refundBatchEntry.Interest = interest;
            refundBatchEntry.Remarks = remarks;
            refundBatchEntry.CreatedDate = DateTime.Now;

            return refundBatchEntry;
        }


    }
}
