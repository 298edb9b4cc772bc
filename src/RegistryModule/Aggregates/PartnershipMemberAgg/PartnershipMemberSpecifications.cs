/*
 * Specifications for selecting PartnershipMember rows by partnership, optionally narrowed by first
 * name.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.PartnershipMemberAgg
{
    public static class PartnershipMemberSpecifications
    {
        public static Specification<PartnershipMember> DefaultSpec()
        {
            return new TrueSpecification<PartnershipMember>();
        }

        public static ISpecification<PartnershipMember> PartnershipMemberWithPartnershipId(Guid partnershipId)
        {
            Specification<PartnershipMember> spec = new TrueSpecification<PartnershipMember>();
            // Guid.Empty means no partnership filter, so the result matches members of every
            // partnership.
            if (partnershipId != Guid.Empty)
            {
                spec &= new DirectSpecification<PartnershipMember>(x => x.PartnershipId == partnershipId);
            }
            return spec;
        }

        public static ISpecification<PartnershipMember> PartnershipMemberWithTextAndCustomerId(Guid partnershipId, string text)
        {
            // Unlike PartnershipMemberWithPartnershipId, this always filters on partnershipId, so
            // Guid.Empty here matches only members whose PartnershipId is itself empty.
            Specification<PartnershipMember> spec = new DirectSpecification<PartnershipMember>(x => x.PartnershipId == partnershipId);

            // Blank text adds nothing; otherwise FirstName must also contain the text.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var nameSpec = new DirectSpecification<PartnershipMember>(c => c.FirstName.Contains(text));
                spec &= nameSpec;
            }
            return spec;
        }
    }
}
