/*
 * Represents an insurance product that ties an InsuranceType to a chart-of-accounts entry, with a
 * description and a lock flag. Lock and UnLock only change IsLocked when it differs from the
 * target, so repeated calls are harmless.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceTypeAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;

namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceProductAgg
{
    public class InsuranceProduct : Entity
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

        #region Atributos

        public Guid InsuranceTypeId { get; set; }
        public virtual InsuranceType InsuranceType { get; private set; }
        public Guid ChartOfAccountId { get; set; }
        /// <summary>
        /// Both navigations have private setters; callers assign only the InsuranceTypeId and
        /// ChartOfAccountId keys.
        /// </summary>
        public virtual ChartOfAccount ChartOfAccount { get; private set; }
        public string Description { get; set; }
        public bool IsLocked { get; private set; } 

        #endregion
    }
}
