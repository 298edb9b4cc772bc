/*
 * Creates an EmolumentType with a new identity and the given account, description, amount and
 * autowire settings, stamped with DateTime.Now. IsActive and IsLocked stay false.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentTypeAgg
{
    public static class EmolumentTypeFactory
    {
        public static EmolumentType CreateEmolumentType(Guid chartOfAccountId, string description, int transactionOwnership, decimal amount, int autowireMedium, bool autowire)
        {
            var emolumentType = new EmolumentType();
            emolumentType.GenerateNewIdentity();

            emolumentType.ChartOfAccountId = chartOfAccountId;

            emolumentType.Description = description;

           
            // Narrowing from int to byte keeps only 0 to 255 intact; in an unchecked context 256
            // becomes 0 and 300 becomes 44.
            emolumentType.TransactionOwnership = (byte)transactionOwnership;

            emolumentType.Amount = amount;

            // The same byte narrowing as TransactionOwnership applies here.
            emolumentType.AutowireMedium = (byte) autowireMedium;

            emolumentType.Autowire = autowire;
            emolumentType.CreatedDate = DateTime.Now;

            return emolumentType;
        }
    }
}
