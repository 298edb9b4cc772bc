/*
 * Entity for a payroll number type that pairs a Description with a CustomerAccountType. IsLocked
 * and IsDefault have private setters, so they change only through Lock/UnLock and
 * SetAsDefault/ResetAsDefault, each of which is idempotent.
 * PayrollNumberTypeSpecifications.DefaultPayrollNumberType reads both flags and matches only types
 * that are default and unlocked.
 */
using Domain.Seedwork;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.PayrollNumberTypeAgg
{
    public class PayrollNumberType : Entity
    {
        #region Properties

        /// <summary>
        /// (Mandatory) (Unique)
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// (Mandatory)
        /// </summary>
        public virtual CustomerAccountType CustomerAccountType { get; set; }

        public bool IsDefault { get; private set; }

        public bool IsLocked { get; private set; }
        #endregion

        #region Methods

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
        /// <summary>
        /// Touches only this instance's flag; other types' IsDefault values are left as they are.
        /// </summary>
        public void SetAsDefault()
        {
            if (!this.IsDefault)
            { this.IsDefault = true; }
        }
        public void ResetAsDefault()
        {
            if (this.IsDefault)
            { this.IsDefault = false; }
        }

        #endregion

    }
}
