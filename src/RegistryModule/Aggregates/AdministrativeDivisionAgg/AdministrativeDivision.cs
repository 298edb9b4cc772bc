using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.AdministrativeDivisionAgg
{
    /// <summary>
    /// A node in the tree of administrative divisions, with a type code and a description. A null
    /// ParentId marks a top-level division. Enrollment requests may point to one.
    /// </summary>
    public class AdministrativeDivision : Entity
    {
        public Guid? ParentId { get; set; }
        public byte Type { get; set; }
        public string Description { get; set; }
        public string Remarks { get; set; }
    }
}
