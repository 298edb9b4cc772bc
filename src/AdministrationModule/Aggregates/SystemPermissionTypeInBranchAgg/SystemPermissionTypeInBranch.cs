/*
 * Links a system permission type, stored as a plain int, to a branch by BranchId, with a read-only
 * navigation to the Branch.
 */
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.SystemPermissionTypeInBranchAgg
{
    public class SystemPermissionTypeInBranch : Entity
    {
        public int SystemPermissionType { get; set; }
        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
    }
}
