/*
 * Supplies specifications for alternate channel settings: one that matches all, one for all
 * settings of a membership class, and one for the setting of a class for one channel type.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.MembershipClassAlternateChannelAgg
{
    public static class MembershipClassAlternateChannelSpecifications
    {
        public static Specification<MembershipClassAlternateChannel> DefaultSpec()
        {
            Specification<MembershipClassAlternateChannel> specification = new TrueSpecification<MembershipClassAlternateChannel>();

            return specification;
        }

        public static ISpecification<MembershipClassAlternateChannel> MembershipClassAlternateChannelWithMembershipClassId(System.Guid membershipClassId)
        {
            ISpecification<MembershipClassAlternateChannel> specification = new DirectSpecification<MembershipClassAlternateChannel>(x => x.MembershipClassId == membershipClassId);

            return specification;
        }

        public static ISpecification<MembershipClassAlternateChannel> MembershipClassAlternateChannelWithMembershipClassIdAndAlternateChannelType(System.Guid membershipClassId, int alternateChannelType)
        {
            // AlternateChannelType is a short and is promoted to int for the comparison, so the
            // int argument is compared as given. A value that the factory's short cast wrapped on
            // save will not match its original int here.
            ISpecification<MembershipClassAlternateChannel> specification = new DirectSpecification<MembershipClassAlternateChannel>(x => x.MembershipClassId == membershipClassId && x.AlternateChannelType == alternateChannelType);

            return specification;
        }
    }
}
