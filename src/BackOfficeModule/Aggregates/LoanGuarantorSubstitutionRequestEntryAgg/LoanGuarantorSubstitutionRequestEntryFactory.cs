/*
 * Creates a LoanGuarantorSubstitutionRequestEntry that ties a request, a guarantor and a
 * substitute customer together by id with a reference string. It stamps a local CreatedDate and
 * assigns a new identity.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanGuarantorSubstitutionRequestEntryAgg
{
    public static class LoanGuarantorSubstitutionRequestEntryFactory
    {
        /// <summary>
        /// Factory method for LoanGuarantorSubstitutionRequestEntry.
        /// </summary>
        /// <returns></returns>
        public static LoanGuarantorSubstitutionRequestEntry CreateLoanGuarantorSubstitutionRequestEntry(Guid loanGuarantorSubstitutionRequestId, Guid loanGuarantorId, Guid substituteCustomerId, string reference)
        {
            // The ids are stored as given, with no check that they exist or that the substitute
            // differs from the guarantor being replaced.
            var loanGuarantorSubstitutionRequestEntry = new LoanGuarantorSubstitutionRequestEntry()
            {
                LoanGuarantorSubstitutionRequestId = loanGuarantorSubstitutionRequestId,
                LoanGuarantorId = loanGuarantorId,
                SubstituteCustomerId = substituteCustomerId,
                Reference = reference,

                CreatedDate = DateTime.Now
            };

            // Generate new identity for entity.
            loanGuarantorSubstitutionRequestEntry.GenerateNewIdentity();

            return loanGuarantorSubstitutionRequestEntry;
        }
    }
}
