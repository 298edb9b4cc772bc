/*
 * Entity for a way of paying out a loan, optionally tied to a savings product and a chart of
 * account, with a description, a category byte and a sundry-arrearages flag. IsDefault and
 * IsLocked have private setters, so they change only through Lock, UnLock, SetAsDefault and
 * ResetAsDefault. The navigation properties are virtual with private setters, so links are set
 * through the id properties.
 */
#region

using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.SavingsProductAgg;
using Domain.Seedwork;

#endregion

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementModeAgg
{
    public class LoanDisbursementMode : Entity
    {
        public LoanDisbursementMode()
        {
        }

        public Guid? SavingsProductId { get; set; }
        public virtual SavingsProduct SavingsProduct { get; private set; }
        public Guid? ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }
        public string Description { get; set; }
        /// <summary>
        /// Kept as a byte; the factory narrows an int into it.
        /// </summary>
        public byte DisbursementCategory { get; set; }
        public bool RecoverSundryArrearages { get; set; }
        public bool IsDefault { get; private set; }
        public bool IsLocked { get; private set; }

        /// <summary>
        /// These four methods are idempotent: a second call leaves the flag as the first call set
        /// it.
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

        public void SetAsDefault()
        {
            if (!IsDefault)
            {
                IsDefault = true;
            }
        }

        public void ResetAsDefault()
        {
            if (IsDefault)
            {
                IsDefault = false;
            }
        }
    }
}
