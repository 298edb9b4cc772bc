using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelReconciliationPeriodAgg
{
    public class AlternateChannelReconciliationPeriod : Entity
    {
    }
}
