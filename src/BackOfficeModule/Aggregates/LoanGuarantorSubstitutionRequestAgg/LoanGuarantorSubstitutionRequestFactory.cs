/*
 * Creates a LoanGuarantorSubstitutionRequest from a branch id, a customer id and remarks, stamps a
 * local CreatedDate and assigns a new identity before returning it.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanGuarantorSubstitutionRequestAgg
{
    public static class LoanGuarantorSubstitutionRequestFactory
    {
        /// <summary>
        /// Factory method for LoanGuarantorSubstitutionRequest.
        /// </summary>
        /// <returns></returns>
        public static LoanGuarantorSubstitutionRequest CreateLoanGuarantorSubstitutionRequest(Guid branchId, Guid customerId, string remarks)
        {
            // SerialNumber and Status keep their default of 0. Entries are created separately and
            // refer back to this request by id.
            var loanGuarantorSubstitutionRequest = new LoanGuarantorSubstitutionRequest()
            {
                BranchId = branchId,
                CustomerId = customerId,
                Remarks = remarks,

                CreatedDate = DateTime.Now
            };

            // Generate new identity for entity.
            loanGuarantorSubstitutionRequest.GenerateNewIdentity();

            return loanGuarantorSubstitutionRequest;
        }
    }
}
