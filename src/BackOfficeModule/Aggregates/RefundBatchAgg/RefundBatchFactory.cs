/*
 * Creates a refund batch with a new identity, its branch, posting period, reference, month and
 * priority, stamped with the local creation time; BatchNumber, Status and ValueDate keep their
 * defaults.
 */
using System;
using Domain.Seedwork;



namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundBatchAgg
{
    public static class RefundBatchFactory
    {
        public static RefundBatch CreateRefundBatch(Guid branchId, Guid postingPeriodId, string reference, int month, int priority)
        {
            var refundBatch = new RefundBatch();
            refundBatch.GenerateNewIdentity();

            refundBatch.BranchId = branchId;
            refundBatch.PostingPeriodId = postingPeriodId;
            refundBatch.Reference = reference;
            // Casts without a range check; in the default unchecked context a month of 257 would
            // be stored as 1.
            refundBatch.Month = (byte)month;
            refundBatch.Priority = (byte)priority;
            refundBatch.CreatedDate = DateTime.Now;
            return refundBatch;
        }
    }
}
