/*
 * Supplies EducationVenue query specifications: a default that matches everything and a free-text
 * filter on Description.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EducationVenueAgg
{
    public static class EducationVenueSpecifications
    {
        public static Specification<EducationVenue> DefaultSpec()
        {
            return new TrueSpecification<EducationVenue>();
        }

        /// <summary>
        /// Specification by full text
        /// </summary>
        /// <returns></returns>
        public static Specification<EducationVenue> EducationVenueFullText(string text)
        {
            Specification<EducationVenue> spec = DefaultSpec();

            // Null or whitespace-only text skips the Contains filter, so the result is the
            // all-matching default; otherwise Description must contain the text, e.g. "Hall"
            // matches "Main Hall".
            if (!string.IsNullOrWhiteSpace(text))
            {
                var nameSpec = new DirectSpecification<EducationVenue>(c => c.Description.Contains(text));
                spec &= nameSpec;
            }
            return spec;
        }
    }
}
