/*
 * Creates a LoanAgingSpoolEntry with a new identity, linked to the given spool and customer
 * account and stamped with the local time; all amounts, classification and Status keep their
 * defaults.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanAgingSpoolEntryAgg
{
    public static class LoanAgingSpoolEntryFactory
    {
        public static LoanAgingSpoolEntry CreateLoanAgingSpoolEntry(Guid loanAgingSpoolId, Guid customerAccountId)
        {
            var loanAgingSpoolEntry = new LoanAgingSpoolEntry();

            loanAgingSpoolEntry.GenerateNewIdentity();

            loanAgingSpoolEntry.LoanAgingSpoolId = loanAgingSpoolId;

            loanAgingSpoolEntry.CustomerAccountId = customerAccountId;

            loanAgingSpoolEntry.CreatedDate = DateTime.Now;

            return loanAgingSpoolEntry;
        }
    }
}
