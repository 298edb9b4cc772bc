/*
 * Creates a BudgetAppropriation with a new identity and local creation time, copying the
 * hierarchy, period, description and total as given.
 */
using System;




using Domain.Seedwork;



namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BudgetAppropriationAgg

{
    public static class BudgetAppropriationFactory

    {

        public static BudgetAppropriation CreateBudgetAppropriation( Guid budgetHierarchyId, Guid postingPeriodId, Guid? branchId, string description, decimal totalValue)

        {

            var item = new BudgetAppropriation();



            item.GenerateNewIdentity();



            item.BudgetHierarchyId = budgetHierarchyId;

            item.PostingPeriodId = postingPeriodId;

            // Only the branch is normalised to null. An empty hierarchy or period id is stored
            // unchanged.
            item.BranchId = (branchId != null && branchId != Guid.Empty)? branchId : null;

            item.Description = description;

            item.TotalValue = totalValue;

            item.CreatedDate = DateTime.Now;

            return item;

        }

    }

}
