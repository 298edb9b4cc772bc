/*
 * Holds an insurance type's description and lock flag; Lock and UnLock are the only members that
 * write IsLocked, and each is a no-op when the flag already matches.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceTypeAgg
{
    public class InsuranceType : Entity
    {
        /// <summary>
        /// Locks this instance.
        /// </summary>
        public void Lock()
        {
            if (!this.IsLocked)
                this.IsLocked = true;
        }

        /// <summary>
        /// UnLocks this instance.
        /// </summary>
        public void UnLock()
        {
            if (this.IsLocked)
                this.IsLocked = false;
        }

        public string Description { get; set; }
        public bool IsLocked { get; private set; }
    }
}
