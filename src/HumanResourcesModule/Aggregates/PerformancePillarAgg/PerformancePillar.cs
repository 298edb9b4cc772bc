/*
 * Holds a performance pillar with a description, a numeric weight and a lock flag. Lock and UnLock
 * set the flag only when it differs from their target state.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.PerformancePillarAgg
{
    public class PerformancePillar : Entity
    {
        public string Description { get; set; }
        public double Weight { get; set; }
        public bool IsLocked { get; private set; }

        public void Lock()
        {
            if (IsLocked == false)
            {
                IsLocked = true;
            }
        }

        public void UnLock()
        {
            if (IsLocked == true)
            {
                IsLocked = false;
            }
        }
    }
}
