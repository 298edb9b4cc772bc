/*
 * Links one guarantor under a substitution request to the customer named as substitute. The
 * request, the existing LoanGuarantor and the substitute customer are each held by id with a
 * read-only reference, alongside a free-text Reference.
 */
using System;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanGuarantorAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanGuarantorSubstitutionRequestAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanGuarantorSubstitutionRequestEntryAgg
{
    public class LoanGuarantorSubstitutionRequestEntry : Entity
    {
        public Guid LoanGuarantorSubstitutionRequestId { get; set; }
        public virtual LoanGuarantorSubstitutionRequest LoanGuarantorSubstitutionRequest { get; private set; }
        
        public Guid LoanGuarantorId { get; set; }
        public virtual LoanGuarantor LoanGuarantor { get; private set; }
        
        public Guid SubstituteCustomerId { get; set; }
        public virtual Customer SubstituteCustomer { get; private set; }
        public string Reference { get; set; }
    }
}
