/*
 * Debit type entity holding a description, a customer account type and a lock flag that only Lock
 * and UnLock can change, since its setter is private.
 */
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DebitTypeAgg
{
    public class DebitType : Entity
    {
        public string Description { get; set; }
        public virtual CustomerAccountType CustomerAccountType { get; set; }
        public bool IsLocked { get; private set; }

        /// <summary>
        /// Repeat calls are harmless.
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
