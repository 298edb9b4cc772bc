/*
 * Provides a match-all specification, and one that selects every next-of-kin record of a given
 * enrollment request by comparing EnrollmentRequestId.
 */
using Domain.Seedwork.Specification;
using System;


namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EnrollmentRequestNextOfKinAgg
{
    public static class EnrollmentRequestNextOfKinSpecifications
    {
        public static Specification<EnrollmentRequestNextOfKin> DefaultSpec()
        {
            Specification<EnrollmentRequestNextOfKin> specification = new TrueSpecification<EnrollmentRequestNextOfKin>();

            return specification;
        }

        public static ISpecification<EnrollmentRequestNextOfKin> EnrollmentRequestNextOfKinWithEnrollmentRequestId(Guid enrollmentRequestId)
        {
            // Built directly rather than from DefaultSpec, which gives the same filter, since
            // ANDing with true changes nothing.
            ISpecification<EnrollmentRequestNextOfKin> employmentSectorByIdSpecification = new DirectSpecification<EnrollmentRequestNextOfKin>(x => x.EnrollmentRequestId == enrollmentRequestId);
            return employmentSectorByIdSpecification;
        }
    }
}
