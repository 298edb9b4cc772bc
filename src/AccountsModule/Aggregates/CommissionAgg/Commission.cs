/*
 * Holds a commission's description, maximum charge, rounding type and overdraw flag, with a lock
 * state that only Lock and UnLock change.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionAgg
{
    public class Commission : Domain.Seedwork.Entity
    {
        public string Description { get; set; }
        public decimal MaximumCharge { get; set; }
        public byte RoundingType { get; set; }
        public bool PermitOverdrawing { get; set; }
        public bool IsLocked { get; private set; }

        /// <summary>
        /// Both calls are idempotent: a second Lock or UnLock leaves the state as it was.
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
