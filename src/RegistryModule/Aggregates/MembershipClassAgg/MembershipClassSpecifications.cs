/*
 * Supplies query specifications for membership classes: one that matches all, one by Id, and a
 * description search built on top of the match-all one.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.MembershipClassAgg
{
    public static class MembershipClassSpecifications
    {
        public static Specification<MembershipClass> DefaultSpec()
        {
            Specification<MembershipClass> specification = new TrueSpecification<MembershipClass>();

            return specification;
        }

        public static Specification<MembershipClass> MembershipClassWithId(System.Guid membershipClassId)
        {
            Specification<MembershipClass> specification = new DirectSpecification<MembershipClass>(c => c.Id == membershipClassId);

            return specification;
        }

        public static Specification<MembershipClass> MembershipClassFullText(string text)
        {
            Specification<MembershipClass> specification = DefaultSpec();

            // Null, empty or whitespace text adds no filter, so the result matches every class.
            // Otherwise the Description predicate is combined with the match-all spec through the
            // & operator.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var membershipClassSpec = new DirectSpecification<MembershipClass>(c => c.Description.Contains(text));
                specification &= membershipClassSpec;
            }

            return specification;
        }
    }
}
