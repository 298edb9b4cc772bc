using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CostDistributionRuleAgg
{
    /// <summary>
    /// Class CostDistributionRule.
    /// Implements the <see cref="Domain.Seedwork.Entity" />
    /// </summary>
    /// <seealso cref="Domain.Seedwork.Entity" />
    public class CostDistributionRule : Entity
    {
        #region  Public Properties


        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }
        
        /// <summary>
        /// Gets or sets the duration.
        /// </summary>
        /// <value>The duration.</value>
        public virtual Duration Duration { get; set; }


        /// <summary>
        /// Gets a value indicating whether this instance is locked.
        /// </summary>
        /// <value><c>true</c> if this instance is locked; otherwise, <c>false</c>.</value>
        public bool IsLocked { get; private set; }

        #endregion
        
        #region  Public Methods

        /// <summary>
        /// Locks this instance.
        /// </summary>
        public void Lock()
        {
            // Locking is idempotent: calling it on an already locked rule changes nothing.
            if (!IsLocked)
            {
                IsLocked = true;
            }
        }

        /// <summary>
        /// Uns the lock.
        /// </summary>

        public void UnLock()
        {
            // Unlocking an unlocked rule is likewise a no-op.
            if (IsLocked)
            {
                IsLocked = false;
            }
        }

        #endregion

    }
}
