/*
 * Holds a training type's description and a lock flag that only Lock and UnLock can set. Each
 * leaves the flag untouched when it already has the requested value.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.TrainingTypeAgg
{
    public class TrainingType : Entity
    {
        public string Description { get; set; }
        public bool IsLocked { get; private set; }
        public void Lock()
        {
            if (!this.IsLocked)
            {
                this.IsLocked = true;
            }
        }
        public void UnLock()
        {
            if (this.IsLocked)
            {
                this.IsLocked = false;
            }
        }
    }
}
