using System;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeTemporaryRoleAgg
{
    /// <summary>
    /// A role an employee holds for a limited time, with the reason for it. It is active between
    /// the Duration dates and, on those days, within the TimeDuration hours.
    /// </summary>
    public class EmployeeTemporaryRole : Entity
    {
        public Guid EmployeeId { get; set; }
        public virtual Employee Employee { get; private set; }
        public string RoleName { get; set; }
        public virtual Duration Duration { get; set; }
        public virtual TimeDuration TimeDuration { get; set; }
        public string Reason { get; set; }
        public bool IsLocked { get; set; }
        /// <summary>
        /// Compared with RecordStatusEnum.Active by the active-role search. The factory leaves it,
        /// and IsLocked, at their defaults.
        /// </summary>
        public byte RecordStatus { get; set; }
    }
}
