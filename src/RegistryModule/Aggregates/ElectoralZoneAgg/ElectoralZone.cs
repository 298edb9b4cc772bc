using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.ElectoralZoneAgg
{
    /// <summary>
    /// A node in the tree of electoral zones, with a type and a description. A null ParentId marks
    /// a top-level zone. Customers and enrollment requests may point to one.
    /// </summary>
    public class ElectoralZone : Entity
    {
        public Guid? ParentId { get; set; }
        public byte Type { get; set; }
        public string Description { get; set; }
        public string Remarks { get; set; }
    }
}
