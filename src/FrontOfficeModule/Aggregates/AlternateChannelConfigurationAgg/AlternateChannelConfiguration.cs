/*
 * Holds one channel's settings: a description, a short type code, a daily limit and a lock flag
 * that any caller can set.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.AlternateChannelConfigurationAgg
{
    public class AlternateChannelConfiguration : Entity
    {
        public string Description { set; get; }
        public short Type { set; get; }
        public decimal DailyLimit { set; get; }

        public bool IsLocked { set; get; }
    }
}
