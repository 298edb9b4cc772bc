using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.SalaryPeriodAgg
{
    public class SalaryPeriod : Entity
    {
    }
}
