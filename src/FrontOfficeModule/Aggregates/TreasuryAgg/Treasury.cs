using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.TreasuryAgg
{
    /// <summary>
    /// A treasury. It declares no members of its own; teller cash requisitions ask it for cash.
    /// </summary>
    public class Treasury : Entity
    {
    }
}
