using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelAgg
{
    public class AlternateChannel : Entity
    {
        public short Type { get; set; }
    }
}
