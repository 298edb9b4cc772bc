/*
 * Holds a training facilitator's description and address value object, plus a lock flag with a
 * private setter. Only Lock and UnLock change the flag, and each does nothing when the flag is
 * already in the requested state.
 */
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.TrainingFacilitatorAgg
{
    public class TrainingFacilitator : Entity
    {
        public string Description { get; set; }
        public virtual Address Address { get; set; }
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
