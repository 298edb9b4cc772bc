/*
 * A cost center record with a description and a lock flag that only its Lock and UnLock methods
 * change.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CostCenterAgg
{
    public class CostCenter : Entity
    {
        public string Description { get; set; }

        public bool IsLocked { get; private set; }

        /// <summary>
        /// Repeated calls make no further change.
        /// </summary>
        public void Lock()
        {
            if (!IsLocked)
            {
                IsLocked = true;
            }
        }

        public void UnLock()
        {
            if (IsLocked)
            {
                IsLocked = false;
            }
        }
    }
}
