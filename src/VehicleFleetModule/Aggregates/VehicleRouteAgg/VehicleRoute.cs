/*
 * Holds a route with a description and a lock flag that changes only through Lock and UnLock; each
 * is a no-op when the flag is already in that state.
 */
using System.Linq.Expressions;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleRouteAgg
{
    public class VehicleRoute : Entity
    {      

        public string Description { get; set; }
        public bool IsLocked { get; private set; }

        public void Lock()
        {
            if (!IsLocked) { IsLocked = true; }
        }

        public void UnLock()
        {
            if (IsLocked) { IsLocked = false; }
        }
    }
}
