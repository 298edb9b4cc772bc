/*
 * Creates a BudgetSupplement with a new identity, copies every argument unchanged and stamps
 * CreatedDate with the local time.
 */
using System;




using Domain.Seedwork;



namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BudgetSupplementAgg

{
    public static class BudgetSupplementFactory

    {

        public static BudgetSupplement CreateBudgetSupplement(Guid sourceBudgetHierarchyId, Guid destinationBudgetHierarchyId, Guid postingPeriodId, string description, decimal amount, DateTime valueDate)

        {

            var item = new BudgetSupplement();



            item.GenerateNewIdentity();



            // No id is normalised or checked here. Guid.Empty ids are stored as given, and source
            // and destination may be the same node.
            item.SourceBudgetHierarchyId = sourceBudgetHierarchyId;

            item.DestinationBudgetHierarchyId = destinationBudgetHierarchyId;

            item.PostingPeriodId = postingPeriodId;

            item.Description = description;

            item.Amount = amount;

            item.ValueDate = valueDate;

            item.CreatedDate = DateTime.Now;

            return item;

        }

    }

}
