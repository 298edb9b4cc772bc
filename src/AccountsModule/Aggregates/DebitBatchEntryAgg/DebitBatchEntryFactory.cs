/*
 * Builds a new DebitBatchEntry with a fresh identity, linked by id to its batch and customer
 * account, storing multiplier, basis value, reference and a local-time CreatedDate.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DebitBatchEntryAgg
{
    public static class DebitBatchEntryFactory
    {
        public static DebitBatchEntry CreateDebitBatchEntry(Guid debitBatchId, Guid customerAccountId, double multiplier, decimal basisValue, string reference)
        {
            var item = new DebitBatchEntry();
            item.GenerateNewIdentity();
            item.DebitBatchId = debitBatchId;
            item.CustomerAccountId = customerAccountId;
            item.Multiplier = multiplier;
            item.BasisValue = basisValue;
            item.Reference = reference;
            item.CreatedDate = DateTime.Now;
            return item;
        }
    }
}
