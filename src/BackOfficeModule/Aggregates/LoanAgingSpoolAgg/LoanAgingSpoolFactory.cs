/*
 * Builds a new LoanAgingSpool with a fresh identity, the given date filter, cut-off date and
 * reference, and CreatedDate stamped from the local clock; BatchNumber is left at 0.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanAgingSpoolAgg
{
    public static class LoanAgingSpoolFactory
    {
        public static LoanAgingSpool CreateLoanAgingSpool(int dateFilter, DateTime cutOffDate, string reference)
        {
            var loanAgingSpool = new LoanAgingSpool();

            loanAgingSpool.GenerateNewIdentity();

            loanAgingSpool.DateFilter = (byte)dateFilter;

            loanAgingSpool.CutOffDate = cutOffDate;

            loanAgingSpool.Reference = reference;

            loanAgingSpool.CreatedDate = DateTime.Now;

            return loanAgingSpool;
        }
    }
}
