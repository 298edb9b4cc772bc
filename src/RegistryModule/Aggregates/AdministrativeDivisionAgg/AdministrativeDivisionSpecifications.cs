/*
 * Builds query specifications for administrative divisions that repositories can combine and
 * evaluate. Each method starts from a true specification and narrows it with AND, so a method with
 * nothing to filter matches every division.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.AdministrativeDivisionAgg
{
    /// <summary>
    /// Specification class must be in the same namespace as the entity class is located
    /// </summary>
    public static class AdministrativeDivisionSpecifications
    {
        public static Specification<AdministrativeDivision> DefaultSpec()
        {
            Specification<AdministrativeDivision> specification = new TrueSpecification<AdministrativeDivision>();
            return specification;
        }

        /// <summary>
        /// Blank or whitespace text returns the match-all default. Otherwise the result is true AND
        /// (Description contains text OR Remarks contains text), so a hit in either field is
        /// enough.
        /// </summary>
        public static Specification<AdministrativeDivision> AdministrativeDivisionFullText(string text)
        {
            Specification<AdministrativeDivision> spec = AdministrativeDivisionSpecifications.DefaultSpec();
            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<AdministrativeDivision> descriptionSpec = 
                    new DirectSpecification<AdministrativeDivision>(c => c.Description.Contains(text));

                DirectSpecification<AdministrativeDivision> remarksSpec = 
                    new DirectSpecification<AdministrativeDivision>(c => c.Remarks.Contains(text));

                spec &= descriptionSpec | remarksSpec;
            }

            return spec;
        }

        /// <summary>
        /// Returns only top-level divisions, whose ParentId is null; this includes divisions the
        /// factory created with a Guid.Empty parent.
        /// </summary>
        public static ISpecification<AdministrativeDivision> ParentAdministrativeDivisions()
        {
            Specification<AdministrativeDivision> spec = new TrueSpecification<AdministrativeDivision>();
            // Include only if a parentId isn't set
            spec &= new DirectSpecification<AdministrativeDivision>(x => x.ParentId == null);
            return spec;
        }
    }
}
