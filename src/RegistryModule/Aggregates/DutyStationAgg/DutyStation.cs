using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.DutyStationAgg
{
    public class DutyStation : Entity
    {
        public Guid? ParentId { get; set; }
        public int Code { get; set; }
        public string Description { get; set; }
        public byte Type { get; set; }
        public string Remarks { get; set; }
    }
}
