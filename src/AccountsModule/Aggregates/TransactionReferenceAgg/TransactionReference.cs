/*
 * A transaction reference with a description and a lock flag that only Lock and UnLock change.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.TransactionReferenceAgg
{
    public class TransactionReference : Entity
    {
        public string Description { get; set; }

        public bool IsLocked { get; private set; }

        /// <summary>
        /// Calling it on an already locked reference does nothing.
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
