/*
 * Creates a LoanRequestAttachedLoan with a new identity, the two ids as passed and the current
 * local time as CreatedDate. Neither id is checked, so empty Guids or repeated pairs are not
 * rejected here.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRequestAttachedLoanAgg
{
    public static class LoanRequestAttachedLoanFactory
    {
        public static LoanRequestAttachedLoan CreateLoanRequestAttachedLoan(Guid loanRequestId, Guid customerAccountId)
        {
            var newLoanRequestAttachedLoan = new LoanRequestAttachedLoan();

            newLoanRequestAttachedLoan.GenerateNewIdentity();

            newLoanRequestAttachedLoan.LoanRequestId = loanRequestId;
            newLoanRequestAttachedLoan.CustomerAccountId = customerAccountId;
            newLoanRequestAttachedLoan.CreatedDate = DateTime.Now;

            return newLoanRequestAttachedLoan;
        }
    }
}
