using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.TreasuryAgg
{
    public class Treasury : Entity
    {
    }
}
