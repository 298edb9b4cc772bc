/*
 * Creates a new batch with a generated identity, its four foreign keys, its reference and
 * priority, and a local-time CreatedDate; BatchNumber and Status keep their defaults.
 */
using System;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentBatchAgg
{
    public static class EmolumentBatchFactory
    {
        public static EmolumentBatch CreateEmolumentBatch(Guid emolumentTypeId, Guid branchId, Guid postingPeriodId, Guid chartOfAccountId, string reference, int priority)
        {
            var emolumentBatch = new EmolumentBatch { };
            emolumentBatch.GenerateNewIdentity();

            emolumentBatch.EmolumentTypeId = emolumentTypeId;
            emolumentBatch.BranchId = branchId;
            emolumentBatch.PostingPeriodId = postingPeriodId;
            emolumentBatch.ChartOfAccountId = chartOfAccountId;
            emolumentBatch.Reference = reference;
            // In an unchecked context the cast wraps: a priority of 300 becomes 44, and -1 becomes
            // 255.
            emolumentBatch.Priority = (byte)priority;

            emolumentBatch.CreatedDate = DateTime.Now;

            return emolumentBatch;
        }
    }
}
