/*
 * Creates an EmolumentBatchEntry with a new identity, the given batch and customer account keys,
 * and the beneficiary and reference, stamped with local time from DateTime.Now.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentBatchEntryAgg
{
    public static class EmolumentBatchEntryFactory
    {
        public static EmolumentBatchEntry CreateEmolumentBatchEntry(Guid emolumentBatchId, Guid customerAccountId, string beneficiary, string reference)
        {
            var emolumentBatchEntry = new EmolumentBatchEntry();
            emolumentBatchEntry.GenerateNewIdentity();

            emolumentBatchEntry.EmolumentBatchId = emolumentBatchId;

            emolumentBatchEntry.CustomerAccountId = customerAccountId;
            emolumentBatchEntry.Beneficiary = beneficiary;
            emolumentBatchEntry.Reference = reference;
            // Status, autowire and payload fields keep their defaults (0, null or false), and only
            // the Guid keys are set, never the navigation objects.
            emolumentBatchEntry.CreatedDate = DateTime.Now;

            return emolumentBatchEntry;
        }
    }
}
