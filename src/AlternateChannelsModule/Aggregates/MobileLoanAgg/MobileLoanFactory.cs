/*
 * Creates a MobileLoan with a new identity from the given product, optional disbursement mode,
 * description, term and rate, and stamps CreatedDate with local time. Code is left at its default
 * of 0 and IsLocked at false.
 */
using System;


namespace Domain.MainBoundedContext.AlternateChannelsModule.Aggregates.MobileLoanAgg
{
    public static class MobileLoanFactory
    {
        public static MobileLoan CreateMobileLoan(Guid loanProductId, Guid? loanDisbursementModeId, string description, int termInMonths, double?  annualPercentageRate)
        {
            var instance = new MobileLoan();

            instance.GenerateNewIdentity();

            instance.LoanProductId = loanProductId;
            // An empty Guid counts as no mode, so both null and Guid.Empty are stored as null.
            instance.LoanDisbursementModeId = (loanDisbursementModeId.HasValue && loanDisbursementModeId != Guid.Empty) ? loanDisbursementModeId : (Guid?)null;
            instance.Description = description;
            // Narrowing cast from int to short; unless checked arithmetic is enabled, a term above
            // 32767 wraps, so 40000 becomes -25536.
            instance.TermInMonths = (short)termInMonths;
            instance.AnnualPercentageRate = annualPercentageRate;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
