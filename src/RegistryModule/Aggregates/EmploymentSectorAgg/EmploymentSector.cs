using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EmploymentSectorAgg
{
    /// <summary>
    /// An employment sector with its median income. Enrollment requests may point to one.
    /// </summary>
    public class EmploymentSector : Entity
    {
        public string Description { get; set; }
        public decimal MedianIncome { get; set; }
    }
}
