/*
 * Supplies specifications for class debit type links: one that matches all, and one for all links
 * of a single membership class.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.MembershipClassDebitTypeAgg
{
    public static class MembershipClassDebitTypeSpecifications
    {
        public static Specification<MembershipClassDebitType> DefaultSpec()
        {
            Specification<MembershipClassDebitType> specification = new TrueSpecification<MembershipClassDebitType>();

            return specification;
        }

        public static ISpecification<MembershipClassDebitType> MembershipClassDebitTypeWithMembershipClassId(System.Guid membershipClassId)
        {
            // This is a lifted comparison of the nullable Id with a plain Guid, so rows whose
            // MembershipClassId is null never match any argument.
            ISpecification<MembershipClassDebitType> specification = new DirectSpecification<MembershipClassDebitType>(x => x.MembershipClassId == membershipClassId);

            return specification;
        }
    }
}
