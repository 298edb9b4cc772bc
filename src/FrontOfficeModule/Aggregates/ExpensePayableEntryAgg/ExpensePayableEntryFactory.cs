/*
 * Builds a new ExpensePayableEntry with a fresh identity. The parent, branch and chart of account
 * ids are copied as given. The five optional ids (supplier, item register, customer account, cost
 * center and revenue tax) become null when passed as null or Guid.Empty. Status is not set, so it
 * stays 0.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ExpensePayableEntryAgg
{
    public static class ExpensePayableEntryFactory
    {
        public static ExpensePayableEntry CreateExpensePayableEntry(System.Guid expensePayableId,
            System.Guid branchId,
            System.Guid chartOfAccountId,
            System.Nullable<System.Guid> supplierId,
            System.Nullable<System.Guid> itemRegisterId,
            System.Nullable<System.Guid> customerAccountId,
            System.Nullable<System.Guid> costCenterId,
            System.Nullable<System.Guid> revenueTaxId,
            int type,
            decimal value,
            string primaryDescription,
            string secondaryDescription,
            string reference,
            bool taxInclusive)
        {
            ExpensePayableEntry item = new ExpensePayableEntry();
            item.GenerateNewIdentity();

            // expensePayableId is not checked. An entry built with Guid.Empty keeps that value, so
            // the ExpensePayableId specifications will not find it under any real payable.
            item.ExpensePayableId = expensePayableId;
            item.BranchId = branchId;
            // Unlike the optional ids, an empty chart of account id is stored as Guid.Empty rather
            // than null, because the property is not nullable.
            item.ChartOfAccountId = chartOfAccountId;
            item.SupplierId = ((supplierId == null) || (supplierId == Guid.Empty)) ? null : supplierId;
            item.ItemRegisterId = ((itemRegisterId == null) || (itemRegisterId == Guid.Empty)) ? null : itemRegisterId;
            item.CustomerAccountId = ((customerAccountId == null) || (customerAccountId == Guid.Empty)) ? null : customerAccountId;
            item.CostCenterId = ((costCenterId == null) || (costCenterId == Guid.Empty)) ? null : costCenterId;
            item.RevenueTaxId = ((revenueTaxId == null) || (revenueTaxId == Guid.Empty)) ? null : revenueTaxId;
            item.Type = type;
            item.Value = value;
            item.PrimaryDescription = primaryDescription;
            item.SecondaryDescription = secondaryDescription;
            item.Reference = reference;
            item.TaxInclusive = taxInclusive;
            // QueableExpensePayableEntries measures an entry's age in days from this local-clock
            // value.
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
