/*
 * Creates a loan disbursement mode with a fresh identity and the local creation time, turning
 * empty foreign-key ids into null.
 */
#region

using System;

#endregion

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementModeAgg
{
    public static class LoanDisbursementModeFactory
    {
        public static LoanDisbursementMode CreateLoanDisbursementMode(Guid? savingsProductId, Guid? chartOfAccountId,
            string description, int disbursementCategory)
        {
            var loanDisbursementMode = new LoanDisbursementMode();

            loanDisbursementMode.GenerateNewIdentity();
            // Both null and Guid.Empty are stored as null, so an unset selection means no link;
            // any other id is kept.
            loanDisbursementMode.SavingsProductId = savingsProductId.HasValue ? savingsProductId != Guid.Empty ? savingsProductId : null : null;
            loanDisbursementMode.ChartOfAccountId = chartOfAccountId.HasValue ? chartOfAccountId != Guid.Empty ? chartOfAccountId : null : null;
            loanDisbursementMode.Description = description;
            // In the default unchecked context the cast keeps the low 8 bits, so 300 becomes 44.
            loanDisbursementMode.DisbursementCategory = (byte) disbursementCategory;
            loanDisbursementMode.CreatedDate = DateTime.Now;

            return loanDisbursementMode;
        }
    }
}
