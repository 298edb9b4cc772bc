/*
 * Direct debit entity with a description, customer account type, maximum charge, rounding type
 * stored as a byte, and a lock flag changed only through Lock and UnLock.
 */
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DirectDebitAgg
{
    public class DirectDebit : Entity
    {
        public string Description { get; set; }
        public virtual CustomerAccountType CustomerAccountType { get; set; }
        public decimal MaximumCharge { get; set; }
        public byte RoundingType { get; set; }
        public bool IsLocked { get;  private set; }

        public void Lock()
        {
            if (!IsLocked)
            {
                IsLocked = true;
            }
        }

        /// <summary>
        /// Clears the flag; calling it when already unlocked changes nothing.
        /// </summary>
        public void UnLock()
        {
            if (IsLocked)
            {
                IsLocked = false;
            }
        }
    }
}
