/*
 * Creates a guarantor factor that ties a loan product's applied-amount range to a minimum
 * guarantor count, with a new identity and a local creation time.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.LoanProductAuxiliaryGuarantorFactorAgg
{
    public static class LoanProductAuxiliaryGuarantorFactorFactory
    {
        /// <summary>
        /// Factory method for LoanProductAuxiliaryGuarantorFactor
        /// </summary>
        public static LoanProductAuxiliaryGuarantorFactor CreateLoanProductAuxiliaryGuarantorFactor(Guid loanProductId, Domain.MainBoundedContext.ValueObjects.Range amountApplied, int minimumGuarantors)
        {
            var instance = new LoanProductAuxiliaryGuarantorFactor();

            instance.GenerateNewIdentity();
            instance.LoanProductId = loanProductId;
            instance.AmountApplied = amountApplied;
            // Narrowed to short without a range check. In an unchecked context, 70000 would wrap
            // to 4464.
            instance.MinimumGuarantors = (short)minimumGuarantors;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
