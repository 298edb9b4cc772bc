/*
 * Describes a credit type: the chart of account it posts to, optional payroll number type and
 * revenue tax links, and codes stored as small integers. It also holds a set of switches that
 * other code reads to steer batch processing and recovery. The lock flag has a private setter, so
 * it changes only through Lock and UnLock.
 */
namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeAgg
{
    using System;
    using Seedwork;

    public class CreditType : Entity
    {
        #region Associations

        public Guid ChartOfAccountId { get; set; }
        /// <summary>
        /// The private setter keeps callers from assigning the related object; set ChartOfAccountId
        /// instead.
        /// </summary>
        public virtual ChartOfAccountAgg.ChartOfAccount ChartOfAccount { get; private set; }

        public virtual Domain.MainBoundedContext.ValueObjects.CustomerAccountType UnallocatedFundsCustomerAccountType { get; set; }

        /// <summary>
        /// Nullable: the factory turns Guid.Empty into null here, as it does for RevenueTaxId.
        /// </summary>
        public Guid? PayrollNumberTypeId { get; set; }
        public virtual RegistryModule.Aggregates.PayrollNumberTypeAgg.PayrollNumberType PayrollNumberType { get; private set; }

        public Guid? RevenueTaxId { get; set; }
        public virtual Aggregates.RevenueTaxAgg.RevenueTax RevenueTax { get; private set; }

        #endregion

        #region Behavior

        public string Description { get; set; }

        /// <summary>
        /// Stored as a byte, so the factory narrows its int argument; BatchType below stays an int.
        /// </summary>
        public byte TransactionOwnership { get; set; }

        public int BatchType { get; set; }

        public byte BatchFileType { get; set; }

        public byte RoundingType { get; set; }

        /// <summary>
        /// Kept as free text; no format is checked here.
        /// </summary>
        public string RecoveryPriority { get; set; }

        public bool SuppressAccountAlerts { get; set; }

        public bool SuppressMinimumBalanceValidation { get; set; }

        public bool SuppressGracePeriodValidation { get; set; }

        public bool RecoverIndefiniteCharges { get; set; }

        public bool RecoverSundryArrearages { get; set; }

        public bool RecoverCarryForwards { get; set; }

        public bool ValidateInterestCapitalizationForRecoverableLoans { get; set; }

        public bool ExecuteAdhocStandingOrders { get; set; }

        public bool ThrottleScoring { get; set; }

        public bool EnableHybridLoanRecovery { get; set; }

        public bool SuppressMultiPayoutRecovery { get; set; }

        public bool ValidateIndefiniteCharges { get; set; }

        public bool ApportionUnallocatedFunds { get; set; }

        public bool TaxInclusive { get; set; }

        public bool ReserveSundryArrearagesRecoveryAmount { get; set; }

        public bool MatchDepositsCheckoffToPrincipalInvestmentProduct { get; set; }

        public bool ValidatePayoutStandingOrderCreditType { get; set; }

        public bool EnforceRecoveryPriority { get; set; }

        public bool SuppressValueDateForDiscrepancies { get; set; }

        public bool MatchImportsToPayrollNumberBeneficiaryAccount { get; set; }

        public bool LimitArrearagesRecoveryToOffsetableLoans { get; set; }

        public bool IsLocked { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Lock and UnLock are idempotent: calling either when the flag already has the target
        /// value changes nothing.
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
