/*
 * Builds a new CreditBatchEntry for a credit batch. It copies the amounts and text as given,
 * normalises the optional reference ids, stamps the local creation time and gives the entry a
 * fresh identity before returning it.
 */
namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CreditBatchEntryAgg
{
    using System;

    public static class CreditBatchEntryFactory
    {
        public static CreditBatchEntry CreateCreditBatchEntry(Guid creditBatchId, Guid? parentId, Guid? customerAccountId,
            Guid? chartOfAccountId,
           Guid? costCenterId, decimal principal, decimal interest, decimal balance, string beneficiary, string reference)
        {
            var entity = new CreditBatchEntry
            {
                CreditBatchId = creditBatchId,
                ParentId = parentId == null || parentId == Guid.Empty ? new Guid?() : parentId,
                CustomerAccountId = customerAccountId == null || customerAccountId == Guid.Empty ? new Guid?() : customerAccountId,
                ChartOfAccountId = chartOfAccountId == null || chartOfAccountId == Guid.Empty ? new Guid?() : chartOfAccountId,
                CostCenterId = costCenterId == null || costCenterId == Guid.Empty ? new Guid?() : costCenterId,
                Principal = principal,
                Interest = interest,
                Balance = balance,
                Beneficiary = beneficiary,
                Reference = reference,
                CreatedDate = DateTime.Now
            };

            // The identity is assigned last, after every field is filled in.
            entity.GenerateNewIdentity();

            return entity;
        }
    }
}
