using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelReconciliationPeriodAgg
{
    /// <summary>
    /// A reconciliation period for alternate channel transactions, with no members beyond those of
    /// Entity. Discrepancies reach it by a navigation; entries hold only its key.
    /// </summary>
    public class AlternateChannelReconciliationPeriod : Entity
    {
    }
}
