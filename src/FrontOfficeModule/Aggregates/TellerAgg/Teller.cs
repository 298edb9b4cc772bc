using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.TellerAgg
{
    /// <summary>
    /// A teller. It declares no members of its own; teller cash requisitions refer to it.
    /// </summary>
    public class Teller : Entity
    {
    }
}
