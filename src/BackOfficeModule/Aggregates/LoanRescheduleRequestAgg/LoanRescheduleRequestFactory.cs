/*
 * Builds a new loan reschedule request with a fresh identity, its three links, the repayment terms
 * and a creation time stamp. SerialNumber and Status are left at 0 and every audit and
 * authorization field at null, so those must be set later.
 */
using System;
using Domain.Seedwork;



namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRescheduleRequestAgg
{
    public static class LoanRescheduleRequestFactory
    {
        public static LoanRescheduleRequest CreateLoanRescheduleRequest(Guid branchId, Guid postingPeriodId, Guid customerAccountId, double numberOfPeriods, 
            decimal paymentPerPeriod, string reference)
        {
            var loanRescheduleRequest = new LoanRescheduleRequest();
            loanRescheduleRequest.GenerateNewIdentity();

            loanRescheduleRequest.BranchId = branchId;
            loanRescheduleRequest.PostingPeriodId = postingPeriodId;
            loanRescheduleRequest.CustomerAccountId = customerAccountId;
            loanRescheduleRequest.NumberOfPeriods = numberOfPeriods;
            loanRescheduleRequest.PaymentPerPeriod = paymentPerPeriod;
            loanRescheduleRequest.Reference = reference;
            // DateTime.Now gives the local machine time, not UTC.
            loanRescheduleRequest.CreatedDate = DateTime.Now;
            return loanRescheduleRequest;
        }
    }
}
