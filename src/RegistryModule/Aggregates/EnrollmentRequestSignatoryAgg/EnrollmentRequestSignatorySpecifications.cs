/*
 * Supplies a match-all specification for EnrollmentRequestSignatory, and a filter that returns all
 * signatories whose EnrollmentRequestId equals the given key.
 */
using Domain.Seedwork.Specification;
using System;


namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EnrollmentRequestSignatoryAgg
{
    public static class EnrollmentRequestSignatorySpecifications
    {
        public static Specification<EnrollmentRequestSignatory> DefaultSpec()
        {
            Specification<EnrollmentRequestSignatory> specification = new TrueSpecification<EnrollmentRequestSignatory>();

            return specification;
        }

        public static ISpecification<EnrollmentRequestSignatory> EnrollmentRequestSignatoryWithEnrollmentRequestId(Guid enrollmentRequestId)
        {
            // Guid.Empty is compared like any other key, so it matches only rows stored with an
            // empty request Id.
            ISpecification<EnrollmentRequestSignatory> employmentSectorByIdSpecification = new DirectSpecification<EnrollmentRequestSignatory>(x => x.EnrollmentRequestId == enrollmentRequestId);
            return employmentSectorByIdSpecification;
        }
    }
}
