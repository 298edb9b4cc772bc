/*
 * Location entity tied to a branch by BranchId, with a lock flag that outside code can change only
 * through Lock and UnLock.
 */
using System;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchLocationAgg
{
    public class Location : Entity
    {
        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        public short? Code { get; set; }
        public string Description { get; set; }
        public bool IsLocked { get; private set; }

        public void Lock()
        {
            // Both methods return early when the flag is already in the target state, so repeated
            // calls do nothing; locked locations are left out of LocationSpecifications' searches.
            if (IsLocked) return;
            IsLocked = true;
        }

        public void UnLock()
        {
            if (!IsLocked) return;
            IsLocked = false;
        }
    }
}
