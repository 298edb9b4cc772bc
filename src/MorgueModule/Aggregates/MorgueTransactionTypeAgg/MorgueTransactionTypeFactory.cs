/*
 * Builds a new MorgueTransactionType, gives it a new identity, and stamps CreatedDate with local
 * time from DateTime.Now.
 */
using System;

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorgueTransactionTypeAgg
{
    public static class MorgueTransactionTypeFactory
    {
        public static MorgueTransactionType CreateMorgueTransactionType(
            Guid? funeralHomeId, Guid chartOfAccountId, string description)
        {
            var morgueTransactionType = new MorgueTransactionType();
            
            morgueTransactionType.GenerateNewIdentity();
            // Null and Guid.Empty both become null, so a caller passing Guid.Empty stores "no
            // funeral home" rather than an empty id.
            morgueTransactionType.FuneralHomeId = (funeralHomeId is null || funeralHomeId == System.Guid.Empty) ? null: funeralHomeId;
            morgueTransactionType.ChartOfAccountId = chartOfAccountId;
            morgueTransactionType.Description = description;
            morgueTransactionType.CreatedDate = System.DateTime.Now;
            return morgueTransactionType;
        }
    }
}
