using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.InvestmentProductAgg
{
    /// <summary>
    /// An investment product. It declares no members beyond those of Entity; membership classes,
    /// withdrawal settlement modes and vehicle fleet products refer to it.
    /// </summary>
    public class InvestmentProduct : Entity
    {
    }
}
