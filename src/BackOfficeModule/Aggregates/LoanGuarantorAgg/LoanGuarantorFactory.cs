/*
 * Builds a new LoanGuarantor in one call: it gives the entity an identity, copies each argument
 * onto the matching property, turns absent or empty optional ids into null, and stamps the
 * creation time from the local clock. Nothing is validated or saved here, and the caller gets back
 * an unsaved entity.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanGuarantorAgg
{
  public static class LoanGuarantorFactory
    {
        public static LoanGuarantor CreateLoanGuarantor(Guid customerId, Guid? loaneeCustomerId, Guid? loanProductId, Guid? loanCaseId, decimal totalShares, decimal committedShares, decimal amountGuaranteed, decimal amountPledged, double appraisalFactor, byte approvalStatus)
        {
            var loanGuarantor = new LoanGuarantor();
            loanGuarantor.GenerateNewIdentity();
            loanGuarantor.CustomerId = customerId;
            // Guid.Empty counts as a missing id, so passing Guid.Empty for the loanee, product or
            // case stores null instead of an all-zero reference.
            loanGuarantor.LoaneeCustomerId = (loaneeCustomerId == null || loaneeCustomerId == Guid.Empty) ? null : loaneeCustomerId;
            loanGuarantor.LoanProductId = (loanProductId == null || loanProductId == Guid.Empty) ? null : loanProductId;
            loanGuarantor.LoanCaseId = (loanCaseId == null || loanCaseId == Guid.Empty) ? null : loanCaseId;
            loanGuarantor.TotalShares = totalShares;
            loanGuarantor.CommittedShares = committedShares;
            loanGuarantor.AmountGuaranteed = amountGuaranteed;
            loanGuarantor.AmountPledged = amountPledged;
            loanGuarantor.AppraisalFactor = appraisalFactor;
            loanGuarantor.ApprovalStatus = approvalStatus;
            loanGuarantor.CreatedDate = DateTime.Now;
            return loanGuarantor;
        }
    }
}
