using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.DepartmentAgg
{
    public class Department : Entity
    {
        public string Description { get; set; }
    }
}
