/*
 * Supplies TrainingFacilitator filters: a match-all default and a full-text search that narrows it
 * across the description and the address fields.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.TrainingFacilitatorAgg
{
    public static class TrainingFacilitatorSpecifications
    {
        public static Specification<TrainingFacilitator> DefaultSpec()
        {
            return new TrueSpecification<TrainingFacilitator>();
        }
        public static Specification<TrainingFacilitator> FullText(string text)
        {
            Specification<TrainingFacilitator> spec = DefaultSpec();
            // Null or blank text skips the search and leaves a spec that matches every
            // facilitator.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec1 = new DirectSpecification<TrainingFacilitator>(c => c.Description.Contains(text));
                var spec2 = new DirectSpecification<TrainingFacilitator>(c => c.Address.Email.Contains(text));
                var spec3 = new DirectSpecification<TrainingFacilitator>(c => c.Address.City.Contains(text));
                var spec4 = new DirectSpecification<TrainingFacilitator>(c => c.Address.PostalCode.Contains(text));
                var spec5 = new DirectSpecification<TrainingFacilitator>(c => c.Address.AddressLine1.Contains(text));
                var spec6 = new DirectSpecification<TrainingFacilitator>(c => c.Address.AddressLine2.Contains(text));
                var spec7 = new DirectSpecification<TrainingFacilitator>(c => c.Address.Street.Contains(text));
                var spec8 = new DirectSpecification<TrainingFacilitator>(c => c.Address.LandLine.Contains(text));
                var spec9 = new DirectSpecification<TrainingFacilitator>(c => c.Address.MobileLine.Contains(text));
                // The nine substring tests are ORed, so a facilitator matches when any one field
                // contains the text. The fields are description, email, city, postal code, both
                // address lines, street, landline and mobile number. For example, "Lane" matches a
                // facilitator whose street holds it even if no other field does. The OR group is
                // then ANDed onto the match-all default.
                spec &= (spec1 | spec2 | spec3 | spec4 | spec5 | spec6 | spec7 | spec8 | spec9);

            }
            return spec;
        }
    }
}
