using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.TellerAgg
{
    public class Teller : Entity
    {
    }
}
