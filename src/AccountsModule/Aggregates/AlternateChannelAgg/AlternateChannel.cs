using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelAgg
{
    /// <summary>
    /// An alternate channel. Limit overrides (AlternateChannelConfigurationEntryOverride) point at
    /// it, and one of their specifications selects overrides by the channel's Type.
    /// </summary>
    public class AlternateChannel : Entity
    {
        public short Type { get; set; }
    }
}
