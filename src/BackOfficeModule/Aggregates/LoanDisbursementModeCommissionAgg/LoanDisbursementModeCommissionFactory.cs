/*
 * Creates a link between one loan disbursement mode and one commission, with a fresh identity and
 * the local creation time; no check for Guid.Empty or for an existing link is made here.
 */
#region

using System;

#endregion

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementModeCommissionAgg
{
    public static class LoanDisbursementModeCommissionFactory
    {
        public static LoanDisbursementModeCommission CreateLoanDisbursementModeCommission(Guid loanDisbursementModeId,
            Guid commissionId)
        {
            var loanDisbursementModeCommission = new LoanDisbursementModeCommission();

            loanDisbursementModeCommission.GenerateNewIdentity();
            loanDisbursementModeCommission.LoanDisbursementModeId = loanDisbursementModeId;
            loanDisbursementModeCommission.CommissionId = commissionId;
            loanDisbursementModeCommission.CreatedDate = DateTime.Now;

            return loanDisbursementModeCommission;
        }
    }
}
