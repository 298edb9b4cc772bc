/*
 * Represents an insurance company linked to a chart-of-accounts entry, with a description, an
 * address and a lock flag. Lock and UnLock are idempotent: calling either when the flag already
 * has the target value changes nothing.
 */
using Domain.Seedwork;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceCompanyAgg
{
    public class InsuranceCompany : Entity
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

        public System.Guid ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }
        public string Description { get; set; }
        public virtual Address Address { get; set; }
        /// <summary>
        /// The setter is private, so within this code only Lock and UnLock change the flag.
        /// </summary>
        public bool IsLocked { get; private set; } 

        #endregion
    }
}
