using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.InvestmentProductAgg
{
    public class InvestmentProduct : Entity
    {
    }
}
