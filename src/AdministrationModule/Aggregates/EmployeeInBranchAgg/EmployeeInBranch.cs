/*
 * Link entity joining one Employee to one Branch by their Guid keys; the navigation properties
 * have private setters, so outside code assigns only the ids.
 */
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.EmployeeInBranchAgg
{
    public class EmployeeInBranch : Entity
    {
        public Guid EmployeeId { get; set; }
        public virtual Employee Employee { get; private set; }
        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
    }
}
