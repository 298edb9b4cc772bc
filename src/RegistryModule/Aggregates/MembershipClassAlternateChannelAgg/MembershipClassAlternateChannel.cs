/*
 * Holds one alternate channel setting for a membership class: a channel type code, a validity
 * period, a daily limit and three flags. The class link is set only through MembershipClassId,
 * since the navigation property's setter is private.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Domain.MainBoundedContext.RegistryModule.Aggregates.MembershipClassAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.MembershipClassAlternateChannelAgg
{
    public class MembershipClassAlternateChannel : Entity
    {
        public System.Guid MembershipClassId { get; set; }
        public virtual MembershipClass MembershipClass { get; private set; }
        public short AlternateChannelType { get; set; }
        public int ValidityPeriod { get; set; }
        public decimal DailyLimit { get; set; }
        public bool AutoLock { get; set; }
        public bool RequireActivation { get; set; }
        public bool EffectCharges { get; set; }

        public MembershipClassAlternateChannel()
        {
        }
    }
}
