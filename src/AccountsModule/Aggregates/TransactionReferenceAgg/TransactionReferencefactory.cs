/*
 * Creates a TransactionReference with a new identity, the given description and the current local
 * time as its creation date.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.TransactionReferenceAgg
{
    public static class TransactionReferenceFactory
    {
        public static TransactionReference CreateTransactionReference(string description)
        {
            var transactionReference = new TransactionReference();

            transactionReference.GenerateNewIdentity();
            transactionReference.Description = description;
            transactionReference.CreatedDate = DateTime.Now;

            return transactionReference;
        }
    }
}
