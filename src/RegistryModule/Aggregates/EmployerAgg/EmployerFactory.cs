/*
 * Builds a new Employer with a fresh identity and a creation timestamp from the local clock,
 * copying the caller's settings unchanged except for the parent link.
 */
using Domain.MainBoundedContext.ValueObjects;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EmployerAgg
{
    public static class EmployerFactory
    {
        public static Employer CreateEmployer(Guid? parentId, string description, Address address, string companyCode,
            byte type, DateTime? loanClassificationDate, int loanInterestArrearsGracePeriod, int maximumGuarantees,
            bool throttleScoring, bool enforceLoanClassificationDate, bool enforceMaximumGuarantees, bool throttleInternalLoaning)
        {
            var employer = new Employer()
            {
                Description = description,
                Address = address,
                CompanyCode = companyCode,
                LoanClassificationDate = loanClassificationDate,
                LoanInterestArrearsGracePeriod = loanInterestArrearsGracePeriod,
                MaximumGuarantees = maximumGuarantees,
                ThrottleScoring = throttleScoring,
                EnforceLoanClassificationDate = enforceLoanClassificationDate,
                EnforceMaximumGuarantees = enforceMaximumGuarantees,
                ThrottleInternalLoaning = throttleInternalLoaning
            };

            employer.GenerateNewIdentity();

            // Both a missing id and Guid.Empty become null, so an employer created with Guid.Empty
            // as its parent is treated as top-level and is matched by
            // EmployerSpecifications.ParentEmployers. Depth and IsLocked are not set here and keep
            // their defaults of 0 and false.
            employer.ParentId = (!parentId.HasValue || parentId.Value == Guid.Empty) ? (Guid?)null : parentId;
            employer.Type = type;
            employer.CreatedDate = DateTime.Now;

            return employer;
        }
    }
}
