/*
 * Holds one employee type: its chart-of-account link, description, category byte, payroll relief
 * ceilings and standing-order and posting flags, plus a lock flag. The lock flag has a private
 * setter, so it changes only through Lock and UnLock.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeTypeAgg
{
    public class EmployeeType: Entity
    {
        /// <summary>
        /// This id is set directly, because the ChartOfAccount navigation property below has a
        /// private setter.
        /// </summary>
        public System.Guid ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }
        public string Description { get; set; }
        public byte Category { get; set; }

        #region Tax And Payroll Rules

        public decimal TaxReliefAmount { get; set; }
        public decimal MaximumProvidentFundReliefAmount { get; set; }
        public decimal MaximumInsuranceReliefAmount { get; set; }
        public decimal MaximumNHIFReliefAmount { get; set; }
        public decimal MaximumMortageReliefAmount { get; set; }        
        public bool ExecutePayoutStandingOrders { get; set; }
        public bool ExecuteAdhocStandingOrders { get; set; }
        public bool RecoverIndefiniteCharges { get; set; }
        public bool ConsolidatePostings { get; set; }

        #endregion

        public bool IsLocked { get; private set; }

        /// <summary>
        /// Does nothing when the type is already locked, so repeated calls are harmless; UnLock
        /// follows the same rule in reverse.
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
    }

}
