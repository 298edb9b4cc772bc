/*
 * Records an exemption tied to one loan product, with a description and a lock flag. The flag
 * changes only through Lock and UnLock, and calling either one again leaves the state as it is.
 */
using System;
using Infrastructure.Crosscutting.Framework.Utils;
using Domain.MainBoundedContext.AccountsModule.Aggregates.LoanProductAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.LoanProductExemptionAgg
{
    /// <summary>
    /// <see cref="LoanProductExemption"/> aggregate root
    /// </summary>
    public class LoanProductExemption : Entity
    {
        #region Constructors

        public LoanProductExemption()
        {
        }

        #endregion Constructors

        #region Properties

        public Guid LoanProductId { get; set; }
        public virtual LoanProduct LoanProduct { get; private set; }
        public string Description { get; set; }
        /// <summary>
        /// The private setter leaves Lock and UnLock as the only way to change the flag. A locked
        /// exemption is left out of the customer and loan product lookup in the entry
        /// specifications.
        /// </summary>
        public bool IsLocked { get; private set; }
        
        #endregion Properties

        #region Methods
        
        /// <summary>
        /// Calling this on an exemption that is already locked changes nothing.
        /// </summary>
        public void Lock()
        {
            if (!this.IsLocked)
            {
                this.IsLocked = true;
            }
        }

        public void UnLock()
        {
            if (this.IsLocked)
            {
                this.IsLocked = false;
            }
        }

        #endregion
    }
}
