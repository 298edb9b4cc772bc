/*
 * Creates a LoanRepaymentMode with a fresh identity and creation time, normalising the credit type
 * and narrowing the trigger to a byte.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRepaymentModeAgg
{
    public static class LoanRepaymentModeFactory
    {
        public static LoanRepaymentMode CreateLoanRepaymentMode(Guid? creditTypeId, string description, int standingOrderTrigger)
        {
            var newLoanRepaymentMode = new LoanRepaymentMode();

            newLoanRepaymentMode.GenerateNewIdentity();

            // Both null and Guid.Empty become null, so neither links to a credit type row.
            newLoanRepaymentMode.CreditTypeId = (creditTypeId != null && creditTypeId != Guid.Empty) ? creditTypeId : null;
            newLoanRepaymentMode.Description = description;
            // In an unchecked context the cast truncates silently, so 256 is stored as 0.
            newLoanRepaymentMode.StandingOrderTrigger = (byte)standingOrderTrigger;
            newLoanRepaymentMode.CreatedDate = DateTime.Now;

            return newLoanRepaymentMode;
        }
    }
}
