/*
 * Defines a membership class: optional links to a numbering series and to principal investment and
 * savings products, prefix and suffix text, a KYC score threshold, a customer type byte, a
 * termination notice period and a set of on/off flags. The lock state can change only through Lock
 * and UnLock, since IsLocked has a private setter. Both methods are idempotent, so repeating a
 * call leaves the state as it is.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Domain.MainBoundedContext.AccountsModule.Aggregates.InvestmentProductAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.SavingsProductAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.NumberingSeriesAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.MembershipClassAgg
{
    public class MembershipClass : Entity
    {
        /// <summary>
        /// Nullable foreign keys: a null value means no link. The navigation property beside each
        /// Id has a private setter, so the Id is what outside code sets.
        /// </summary>
        public System.Guid? NumberingSeriesId { get; set; }
        public virtual NumberingSeries NumberingSeries { get; private set; }
        public System.Guid? PrincipalInvestmentProductId { get; set; }
        public virtual InvestmentProduct PrincipalInvestmentProduct { get; private set; }
        public System.Guid? PrincipalSavingsProductId { get; set; }
        public virtual SavingsProduct PrincipalSavingsProduct { get; private set; }
        public short Code { get; set; }
        public string Description { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public double KYCScoreThreshold { get; set; }
        public byte CustomerType { get; set; }
        public int MembershipTerminationNoticePeriod { get; set; }
        public Nullable<System.DateTime> InitialStatementDate { get; set; }
        public bool BypassIprsKYCValidation { get; set; }
        public bool BypassMpesaKYCValidation { get; set; }
        public bool EnforceRetirementAge { get; set; }
        public bool TallyStatementEntries { get; set; }
        public bool FetchStatementJournalEntries { get; set; }
        public bool ExcludeClearedLoansFromAccountsListing { get; set; }
        public bool ChargeForPrinting { get; set; }
        public bool EvaluateMembershipStatusForInterestCapitalization { get; set; }
        public bool CloseSavingsAccountsOnMembershipTerminationNotification { get; set; }
        public bool EnableMembershipTextAlerts { get; set; }
        public bool RequireProductSelection { get; set; }
        public bool ValidateBiometricSpecimen { get; set; }
        public bool EnableLegacyReferenceFields { get; set; }
        public bool OverrideMemberNumberFormatting { get; set; }
        public bool RecoverTextAlertTariffsFromPrincipalSavingsProduct { get; set; }
        public bool EnforceInvestmentProductExemptions { get; set; }
        /// <summary>
        /// Starts false on a new instance and is changed only by the two methods below.
        /// </summary>
        public bool IsLocked { get; private set; }

        public void Lock()
        {
            // The guard makes a second Lock call a no-op rather than an error.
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

        public MembershipClass()
        {
        }
    }
}
