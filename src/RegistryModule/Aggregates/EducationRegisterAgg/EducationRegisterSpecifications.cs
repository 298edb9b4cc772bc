/*
 * Builds query specifications for EducationRegister: a default that matches everything, a
 * free-text filter over the register's own description and the descriptions of its posting period
 * and venue, and a filter for registers whose duration has not ended.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EducationRegisterAgg
{
    public static class EducationRegisterSpecifications
    {
        public static Specification<EducationRegister> DefaultSpec()
        {
            return new TrueSpecification<EducationRegister>();
        }

        /// <summary>
        /// Specification by full text
        /// </summary>
        /// <returns></returns>
        public static Specification<EducationRegister> EducationRegisterFullText(string text)
        {
            Specification<EducationRegister> spec = DefaultSpec();

            // Null, empty or whitespace text leaves the TrueSpecification from DefaultSpec
            // unchanged, so every register matches.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var nameSpec = new DirectSpecification<EducationRegister>(c => c.Description.Contains(text));
                var postingPeriodSpec = new DirectSpecification<EducationRegister>(c => c.PostingPeriod.Description.Contains(text));
                var educationVenueSpec = new DirectSpecification<EducationRegister>(c => c.EducationVenue.Description.Contains(text));
                spec &= nameSpec | postingPeriodSpec | educationVenueSpec;
            }
            return spec;
        }

        public static Specification<EducationRegister> ActiveEducationRegister()
        {
            // DateTime.Now sits inside the expression, so the time is read when the filter runs,
            // not when the spec is built; an EndDate equal to that moment still counts as active.
            return new DirectSpecification<EducationRegister>(x => x.Duration.EndDate >= DateTime.Now);
        }
    }
}
