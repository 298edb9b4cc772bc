/*
 * Creates a root or child BudgetHierarchy with a new identity and the local creation time.
 */
using System;




using Domain.Seedwork;



namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BudgetHierarchyAgg

{
    public static class BudgetHierarchyFactory

    {

        public static BudgetHierarchy CreateBudgetHierarchy(Guid? parentId, Guid? chartOfAccountId, string description, int category, string remarks)

        {

            var item = new BudgetHierarchy();



            item.GenerateNewIdentity();



            // A Guid.Empty parent becomes null, so such a node is stored as a root. A Guid.Empty
            // chart-of-account becomes null in the same way.
            item.ParentId = (parentId != null && parentId != Guid.Empty) ? parentId : null;

            item.ChartOfAccountId = (chartOfAccountId != null && chartOfAccountId != Guid.Empty) ? chartOfAccountId : null;

            item.Description = description;

            // Category is narrowed to short. Depth and IsLocked are left at 0 and false.
            item.Category = (short) category;

            item.Remarks = remarks;

            item.CreatedDate = DateTime.Now;

            return item;

        }

    }

}
