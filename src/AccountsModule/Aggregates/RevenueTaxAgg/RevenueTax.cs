/*
 * A revenue tax with a description, a double tax rate, a byte rounding type, and a lock state that
 * only Lock and UnLock change.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.RevenueTaxAgg
{
    public class RevenueTax : Domain.Seedwork.Entity
    {
        public string Description { get; set; }
        public double TaxRate { get; set; }
        public byte RoundingType { get; set; }
        public bool IsLocked { get; private set; }

        /// <summary>
        /// Calling Lock twice leaves it locked.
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
