/*
 * Creates a LoanRequestGuarantor with a fresh identity, the loan request and customer ids, the
 * optional amount and the current local time.
 */
using System;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRequestGuarantorAgg
{
    public static class LoanRequestGuarantorFactory
    {
        public static LoanRequestGuarantor CreateLoanRequestGuarantor(Guid loanRequestId, Guid customerId, Nullable<decimal> amount)
        {
            var newLoanRequestGuarantor = new LoanRequestGuarantor();

            newLoanRequestGuarantor.GenerateNewIdentity();

            // SerialNumber, Status and Remarks are not set here, so they start as 0, 0 and null
            // until the caller assigns them.
            newLoanRequestGuarantor.LoanRequestId = loanRequestId;
            newLoanRequestGuarantor.CustomerId = customerId;
            newLoanRequestGuarantor.Amount = amount;
            newLoanRequestGuarantor.CreatedDate = DateTime.Now;

            return newLoanRequestGuarantor;
        }
    }
}
