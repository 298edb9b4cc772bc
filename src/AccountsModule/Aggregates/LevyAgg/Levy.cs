using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.LevyAgg
{
    /// <summary>
    /// A levy. It declares no members beyond those of Entity; commission levies, item register
    /// levies and revenue withholding taxes refer to it by LevyId.
    /// </summary>
    public class Levy : Entity
    {
    }
}
