using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.SalaryPeriodAgg
{
    /// <summary>
    /// A salary period. It declares no members beyond the Entity base;
    /// EmployeeFringeBenefitTaxEntry refers to it through SalaryPeriodId.
    /// </summary>
    public class SalaryPeriod : Entity
    {
    }
}
