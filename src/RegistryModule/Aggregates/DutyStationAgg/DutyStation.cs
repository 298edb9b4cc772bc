using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.DutyStationAgg
{
    /// <summary>
    /// A node in the tree of duty stations, with a code, a type and a description. A null ParentId
    /// marks a top-level station. Customers and enrollment requests may point to one.
    /// </summary>
    public class DutyStation : Entity
    {
        public Guid? ParentId { get; set; }
        public int Code { get; set; }
        public string Description { get; set; }
        public byte Type { get; set; }
        public string Remarks { get; set; }
    }
}
