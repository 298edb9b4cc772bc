/*
 * Query specifications that select employer disbursement factors by their owning employer.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EmployerDisbursementFactorAgg
{
    public static class EmployerDisbursementFactorSpecifications
    {
        public static Specification<EmployerDisbursementFactor> DefaultSpec()
        {
            Specification<EmployerDisbursementFactor> specification = new TrueSpecification<EmployerDisbursementFactor>();
            return specification;
        }

        public static ISpecification<EmployerDisbursementFactor> EmployerDisbursementFactorWithEmployerId(Guid employerId)
        {
            // Not built on DefaultSpec: Guid.Empty is not skipped but compared literally, so it
            // matches only factors whose EmployerId is empty.
            return new DirectSpecification<EmployerDisbursementFactor>(x => x.EmployerId == employerId);
        }
    }
}
