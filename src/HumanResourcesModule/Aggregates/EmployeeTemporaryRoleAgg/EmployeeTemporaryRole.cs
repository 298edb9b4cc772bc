using System;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeTemporaryRoleAgg
{
    public class EmployeeTemporaryRole : Entity
    {
        public Guid EmployeeId { get; set; }
        public virtual Employee Employee { get; private set; }
        public string RoleName { get; set; }
        public virtual Duration Duration { get; set; }
        public virtual TimeDuration TimeDuration { get; set; }
        public string Reason { get; set; }
        public bool IsLocked { get; set; }
        public byte RecordStatus { get; set; }
    }
}
