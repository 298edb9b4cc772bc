/*
 * Builds a new ExpensePayable with a fresh identity from the given values. Each of the five
 * optional reference ids is stored as null when it is passed as null or Guid.Empty. The branch and
 * chart of account ids are stored exactly as given. Status, VoucherNumber and the audit fields are
 * not set here, so they keep their defaults of 0 or null.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ExpensePayableAgg
{
    public static class ExpensePayableFactory
    {
        public static ExpensePayable CreateExpensePayable(System.Guid branchId,
            System.Nullable<System.Guid> postingPeriodId,
            System.Guid chartOfAccountId,
            System.Nullable<System.Guid> supplierId,
            System.Nullable<System.Guid> itemRegisterId,
            System.Nullable<System.Guid> customerAccountId,
            System.Nullable<System.Guid> costCenterId,
            int type,
            decimal totalValue,
            System.DateTime valueDate,
            string remarks,
            string documentReferenceNumber)
        {
            ExpensePayable item = new ExpensePayable();
            item.GenerateNewIdentity();

            item.BranchId = branchId;
            item.PostingPeriodId = ((postingPeriodId == null) || (postingPeriodId == Guid.Empty)) ? null : postingPeriodId;
            // ChartOfAccountId is not nullable, so a Guid.Empty passed here is stored as
            // Guid.Empty rather than cleared.
            item.ChartOfAccountId = chartOfAccountId;
            item.SupplierId = ((supplierId == null) || (supplierId == Guid.Empty)) ? null : supplierId;
            item.ItemRegisterId = ((itemRegisterId == null) || (itemRegisterId == Guid.Empty)) ? null : itemRegisterId;
            item.CustomerAccountId = ((customerAccountId == null) || (customerAccountId == Guid.Empty)) ? null : customerAccountId;
            item.CostCenterId = ((costCenterId == null) || (costCenterId == Guid.Empty)) ? null : costCenterId;
            item.Type = type;
            item.TotalValue = totalValue;
            item.ValueDate = valueDate;
            item.Remarks = remarks;
            item.DocumentReferenceNumber = documentReferenceNumber;
            // CreatedDate is local time from DateTime.Now. The search specifications filter on
            // this value by date range.
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
