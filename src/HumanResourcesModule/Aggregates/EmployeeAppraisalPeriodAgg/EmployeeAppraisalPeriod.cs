using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAppraisalPeriodAgg
{
    public class EmployeeAppraisalPeriod : Entity
    {
        public bool IsActive { get; set; }
    }
}
