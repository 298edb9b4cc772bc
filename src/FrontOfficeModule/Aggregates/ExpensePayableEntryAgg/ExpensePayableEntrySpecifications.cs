/*
 * Builds specifications for finding expense payable entries: a match-all spec, the entries of one
 * payable with or without a status condition, and the entries that are recent enough and in the
 * right state. The age filter calls SqlFunctions, so it can only run inside a LINQ to Entities
 * query translated to SQL Server, not against objects in memory.
 */
using Domain.Seedwork.Specification;
using System;
using System.Data.Entity;
using System.Data.Entity.SqlServer;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ExpensePayableEntryAgg
{
    public static class ExpensePayableEntrySpecifications
    {
        public static Specification<ExpensePayableEntry> DefaultSpec()
        {
            Specification<ExpensePayableEntry> spec = new TrueSpecification<ExpensePayableEntry>();
            return spec;
        }

        /// <summary>
        /// Both conditions must hold. The overload below drops the status check and returns every
        /// entry of the payable.
        /// </summary>
        public static Specification<ExpensePayableEntry> ExpensePayableEntryWithExpensePayableId(Guid expensePayableId, int status)
        {
            Specification<ExpensePayableEntry> spec = new DirectSpecification<ExpensePayableEntry>(c => c.ExpensePayableId == expensePayableId && c.Status == status);
            return spec;
        }

        public static Specification<ExpensePayableEntry> ExpensePayableEntryWithExpensePayableId(Guid expensePayableId)
        {
            Specification<ExpensePayableEntry> spec = new DirectSpecification<ExpensePayableEntry>(x => x.ExpensePayableId == expensePayableId);
            return spec;
        }

        public static Specification<ExpensePayableEntry> QueableExpensePayableEntries(int daysCap)
        {
            // DateDiff with "DD" counts calendar-day boundaries crossed between CreatedDate and
            // the server's GETDATE(). With daysCap 0, only entries created that same day match,
            // and an entry created at 23:59 counts as 1 day old a minute later. The entry must
            // also be Activated and its parent payable Audited.
            Specification<ExpensePayableEntry> spec = new DirectSpecification<ExpensePayableEntry>(c => SqlFunctions.DateDiff("DD", c.CreatedDate, SqlFunctions.GetDate()) <= daysCap && c.Status == (int)Domain.MainBoundedContext.ValueObjects.Enumerations.BaseStatus.Activated && c.ExpensePayable.Status == (int)Domain.MainBoundedContext.ValueObjects.Enumerations.BaseStatus.Audited);
            return spec;
        }
    }
}
