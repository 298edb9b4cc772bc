/*
 * Entity for a withdrawal settlement mode. It links a consolidation investment product and a
 * savings product by id, carries a description and two settlement switches, and holds default and
 * locked flags that only its own methods can change. The navigation properties have private
 * setters, so relations are set through the id properties.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.InvestmentProductAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.SavingsProductAgg;
using Domain.Seedwork;
using System;


namespace Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalSettlementModeAgg
{
    public class WithdrawalSettlementMode : Entity
    {
        public Guid ConsolidationInvestmentProductId { get; set; }
        public virtual InvestmentProduct ConsolidationInvestmentProduct { get; private set; }

        public Guid SavingsProductId { get; set; }
        public virtual SavingsProduct SavingsProduct { get; private set; }

        public string Description { get; set; }
        public bool ChargeUnconsolidatedBalance { get; set; }
        public bool SuppressNettingOff { get; set; }

        /// <summary>
        /// Nothing here stops several modes from being default at once, so
        /// DefaultWithdrawalSettlementMode can match more than one.
        /// </summary>
        public bool IsDefault { get; private set; }
        public bool IsLocked { get; private set; }

        /// <summary>
        /// Lock and UnLock are idempotent: calling either one when the entity is already in the
        /// state it sets changes nothing.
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
