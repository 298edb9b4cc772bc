/*
 * Creates an InventoryCategory with a new identity and a local CreatedDate, leaving Depth at 0 and
 * IsLocked false.
 */
using System;
using Seedwork = Domain.Seedwork;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.InventoryCategoryAgg
{
    public static class InventoryCategoryFactory
    {
        public static InventoryCategory CreateInventoryCategory(Guid? parentId, Guid? chartOfAccountId, Guid? expenseChartOfAccountId,
                         string description, int type, string remarks)
        {
            var inventoryGroup = new InventoryCategory();
            inventoryGroup.GenerateNewIdentity();
            // Guid.Empty and null both end up as null for the three optional ids, so a category
            // created with parentId Guid.Empty has no parent.
            inventoryGroup.ParentId = parentId == Guid.Empty ? new Guid?() : parentId;
            inventoryGroup.ChartOfAccountId = chartOfAccountId == Guid.Empty ? new Guid?() : chartOfAccountId;
            inventoryGroup.ExpenseChartOfAccountId = expenseChartOfAccountId == Guid.Empty ? new Guid?() : expenseChartOfAccountId;
            // type is narrowed to short, so values outside -32768 to 32767 do not keep their
            // value.
            inventoryGroup.Type = (short)type;
            inventoryGroup.Description = description;
            inventoryGroup.Remarks = remarks;
            inventoryGroup.CreatedDate = DateTime.Now;

            return inventoryGroup;
        }
    }
}
