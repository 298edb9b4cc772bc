/*
 * Builds query specifications over employers: a match-all default, a free-text search, and a
 * filter for top-level employers.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EmployerAgg
{
    public static class EmployerSpecifications
    {
        public static Specification<Employer> DefaultSpec()
        {
            Specification<Employer> spec = new TrueSpecification<Employer>();
            return spec;
        }

        /// <summary>
        /// With null, empty or whitespace text the result is the match-all default, so every
        /// employer is returned; otherwise an employer matches when the text appears in its
        /// description or in any one of eight address fields.
        /// </summary>
        public static Specification<Employer> EmployerFullText(string text)
        {
            Specification<Employer> spec = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text))
            {
                var containsDescriptionSpec = new DirectSpecification<Employer>(c => c.Description.Contains(text));
                var containsEmailSpec = new DirectSpecification<Employer>(c => c.Address.Email.Contains(text));
                var containsCitySpec = new DirectSpecification<Employer>(c => c.Address.City.Contains(text));
                var containsPostalCodeSpec = new DirectSpecification<Employer>(c => c.Address.PostalCode.Contains(text));
                var containsAddressLine1Spec = new DirectSpecification<Employer>(c => c.Address.AddressLine1.Contains(text));
                var containsAddressLine2Spec = new DirectSpecification<Employer>(c => c.Address.AddressLine2.Contains(text));
                var containsStreetSpec = new DirectSpecification<Employer>(c => c.Address.Street.Contains(text));
                var containsLandLineSpec = new DirectSpecification<Employer>(c => c.Address.LandLine.Contains(text));
                var containsMobileLineSpec = new DirectSpecification<Employer>(c => c.Address.MobileLine.Contains(text));

                // The nine field tests are ORed together and then ANDed with the default, so for
                // the text "Road" an employer whose Street contains it matches even if its
                // description does not.
                spec &= containsDescriptionSpec |
                    containsEmailSpec |
                    containsCitySpec |
                    containsPostalCodeSpec |
                    containsAddressLine1Spec |
                    containsAddressLine2Spec |
                    containsStreetSpec |
                    containsLandLineSpec |
                    containsMobileLineSpec;
            }

            return spec;
        }

        /// <summary>
        /// Top-level employers are those with a null ParentId; the leading TrueSpecification adds
        /// no condition.
        /// </summary>
        public static ISpecification<Employer> ParentEmployers()
        {
            return new TrueSpecification<Employer>() &
                new DirectSpecification<Employer>(c => c.ParentId == null);
        }
    }
}
