/*
 * Defines an emolument type tied to a chart of account, with a description, an amount, and
 * byte-coded ownership and autowire medium. IsActive and IsLocked have private setters, so they
 * change only through Lock/UnLock and Activate/DeActivate. Each of those methods checks the
 * current flag first, so repeating a call has no further effect.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentTypeAgg
{
    public class EmolumentType : Entity
    {
        public Guid ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }

        public string Description { get; set; }

        public decimal Amount { get; set; }

        public byte TransactionOwnership { get; set; }

        public byte AutowireMedium { get; set; }

        public bool Autowire { get; set; }
        /// <summary>
        /// EmolumentTypeFactory sets neither flag, so a newly created type starts inactive and
        /// unlocked (both false) until these methods are called.
        /// </summary>
        public bool IsActive { get; private set; }
        public bool IsLocked { get; private set; }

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
        public void Activate()
        {
            if (!IsActive)
            {
                IsActive = true;
            }
        }
        public void DeActivate()
        {
            if (IsActive)
            {
                IsActive = false;
            }
        }
    }
}
