/*
 * Creates a channel setting for a membership class, calling GenerateNewIdentity and stamping
 * CreatedDate with DateTime.Now. AutoLock, RequireActivation and EffectCharges are not set here
 * and stay false.
 */
namespace Domain.MainBoundedContext.RegistryModule.Aggregates.MembershipClassAlternateChannelAgg
{
    public static class MembershipClassAlternateChannelFactory
    {
        public static MembershipClassAlternateChannel CreateMembershipClassAlternateChannel(System.Guid membershipClassId, int alternateChannelType, int validityPeriod, decimal dailyLimit)
        {
            var membershipClassAlternateChannel = new MembershipClassAlternateChannel();
            membershipClassAlternateChannel.GenerateNewIdentity();
            membershipClassAlternateChannel.MembershipClassId = membershipClassId;
            // Narrowing cast: in an unchecked context, values outside the short range wrap, e.g.
            // 32768 becomes -32768.
            membershipClassAlternateChannel.AlternateChannelType = (short)alternateChannelType;
            membershipClassAlternateChannel.ValidityPeriod = validityPeriod;
            membershipClassAlternateChannel.DailyLimit = dailyLimit;
            membershipClassAlternateChannel.CreatedDate = System.DateTime.Now;

            return membershipClassAlternateChannel;
        }
    }
}
