/*
 * Builds a new LoanCaseRepayment from the given ids, amounts and remarks, gives it a fresh
 * identity and stamps CreatedDate. No argument is checked, so null remarks and zero or negative
 * amounts pass straight through.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseRepaymentAgg
{
    public static class LoanCaseRepaymentFactory
    {
        public static LoanCaseRepayment CreateLoanCaseRepayment(Guid loanCaseId, Guid loanRepaymentModeId, decimal principal, decimal interest, string remarks)
        {
            var loanCaseRepayment = new LoanCaseRepayment();

            loanCaseRepayment.GenerateNewIdentity();
            loanCaseRepayment.LoanCaseId = loanCaseId;
            loanCaseRepayment.LoanRepaymentModeId = loanRepaymentModeId;
            loanCaseRepayment.Principal = principal;
            loanCaseRepayment.Interest = interest;
            loanCaseRepayment.Remarks = remarks;
            // DateTime.Now is local server time, not UTC.
            loanCaseRepayment.CreatedDate = DateTime.Now;

            return loanCaseRepayment;
        }
    }
}
