/*
 * Builds a new BankReconciliationEntry with a freshly generated identity, its period link, an
 * optional journal entry link and remarks, stamped with the local creation time.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BankReconciliationEntryAgg
{
	/// <summary>
	/// Use this class to create any BankReconciliationEntry
	/// </summary>
	public static class BankReconciliationEntryFactory
    {
        public static BankReconciliationEntry CreateBankReconciliationEntry(Guid bankReconciliationPeriodId, Guid? journalEntryId, string remarks = null)
        {
            var bankReconciliationEntry = new BankReconciliationEntry();

            bankReconciliationEntry.GenerateNewIdentity();
            bankReconciliationEntry.BankReconciliationPeriodId = bankReconciliationPeriodId;
            // A null id and Guid.Empty both end up stored as null, so the entry never holds an
            // empty-key journal entry reference.
            bankReconciliationEntry.JournalEntryId = journalEntryId.HasValue && journalEntryId.Value != Guid.Empty ? journalEntryId.Value : (Guid?)null;

            bankReconciliationEntry.Remarks = remarks;

            // DateTime.Now is the local clock, not UTC.
            bankReconciliationEntry.CreatedDate = DateTime.Now;

            return bankReconciliationEntry;
        }

    }
}
