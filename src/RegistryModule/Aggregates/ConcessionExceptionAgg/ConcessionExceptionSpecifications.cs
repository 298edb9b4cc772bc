/*
 * Builds query specifications for concession exceptions. Filters start from a true specification
 * and are added with AND only when their input is meaningful. Blank text or an empty credit type
 * id therefore widens the result to every concession exception.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.ConcessionExceptionAgg
{
    /// <summary>
    /// Specification class must be in the same namespace as the entity class is located
    /// </summary>
    public static class ConcessionExceptionSpecifications
    {
        public static Specification<ConcessionException> DefaultSpec()
        {
            Specification<ConcessionException> specification = new TrueSpecification<ConcessionException>();
            return specification;
        }

        /// <summary>
        /// Matches when the text appears in the exception's own description or in its credit type's
        /// description; blank text skips both tests.
        /// </summary>
        public static Specification<ConcessionException> ConcessionExceptionFullText(string text)
        {
            Specification<ConcessionException> spec = DefaultSpec();
            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<ConcessionException> descriptionSpec =
                    new DirectSpecification<ConcessionException>(c => c.Description.Contains(text)); 
                DirectSpecification<ConcessionException> creditTypeSpec =
                    new DirectSpecification<ConcessionException>(c => c.CreditType.Description.Contains(text));

                spec &= descriptionSpec | creditTypeSpec;
            }
            return spec;
        }

        /// <summary>
        /// A creditTypeId of Guid.Empty adds no condition, so the call returns all concession
        /// exceptions rather than none.
        /// </summary>
        public static ISpecification<ConcessionException> ConcessionExceptionWithCreditTypeId(Guid creditTypeId)
        {
            Specification<ConcessionException> spec = new TrueSpecification<ConcessionException>();
            // Include only if a valid creditTypeId is passed as parameter
            if (creditTypeId != Guid.Empty)
            {
                spec &= new DirectSpecification<ConcessionException>(x => x.CreditTypeId == creditTypeId);
            }

            return spec;
        }
    }
}
