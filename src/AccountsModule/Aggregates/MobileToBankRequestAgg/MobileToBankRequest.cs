using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.MobileToBankRequestAgg
{
    /// <summary>
    /// A mobile-to-bank request. It declares no members of its own; its lines are
    /// MobileToBankRequestEntry rows, which apportion its amount to customer or ledger accounts.
    /// </summary>
    public class MobileToBankRequest : Entity
    {
    }
}
