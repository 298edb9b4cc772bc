using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.LevyAgg
{
    public class Levy : Entity
    {
    }
}
