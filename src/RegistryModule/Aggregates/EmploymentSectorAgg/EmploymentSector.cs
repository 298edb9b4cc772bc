using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EmploymentSectorAgg
{
    public class EmploymentSector : Entity
    {
        public string Description { get; set; }
        public decimal MedianIncome { get; set; }
    }
}
