using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.AdministrativeDivisionAgg
{
    public class AdministrativeDivision : Entity
    {
        public Guid? ParentId { get; set; }
        public byte Type { get; set; }
        public string Description { get; set; }
        public string Remarks { get; set; }
    }
}
