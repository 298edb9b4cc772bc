/*
 * Holds company-wide settings as flat, publicly settable properties: identity text, receipt and
 * statement layout, numeric limits, and many boolean switches that turn audits, checks and
 * suppressions on or off. Address comes from the value-objects namespace. IsLocked is the one
 * property with a private setter, and UnLock is the only member here that changes it.
 */
using System;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.CompanyAgg
{
    /// <summary>
    /// The company record: name, vision, mission and registration details, receipt and statement
    /// settings, and the audit bypass and enforcement switches. Branches, company working times and
    /// dashboard settings refer to it.
    /// </summary>
    public class Company : Entity
    {
        public string Description { get; set; }
        public string Vision { get; set; }
        public string Mission { get; set; }
        public string Motto { get; set; }
        public string RegistrationNumber { get; set; }
        public string PersonalIdentificationNumber { get; set; }
        public string ApplicationDisplayName { get; set; }
        /// <summary>
        /// Both indentations are bytes, so each is limited to 0 through 255; no unit is stated
        /// here.
        /// </summary>
        public byte TransactionReceiptTopIndentation { get; set; }
        public byte TransactionReceiptLeftIndentation { get; set; }
        public string TransactionReceiptFooter { get; set; }
        /// <summary>
        /// An int; this class sets no range on it.
        /// </summary>
        public int FingerprintBiometricThreshold { get; set; }
        public bool ApplicationMembershipTextAlertsEnabled { get; set; }
        public bool EnforceCustomerAccountMakerChecker { get; set; }
        /// <summary>
        /// Each Bypass…Audit flag stands alone for its own kind of batch, voucher or record;
        /// nothing here links one to another or to the Enforce… switches.
        /// </summary>
        public bool BypassJournalVoucherAudit { get; set; }
        public bool BypassCreditBatchAudit { get; set; }
        public bool BypassDebitBatchAudit { get; set; }
        public bool BypassRefundBatchAudit { get; set; }
        public bool BypassWireTransferBatchAudit { get; set; }
        public bool BypassLoanDisbursementBatchAudit { get; set; }
        public bool BypassJournalReversalBatchAudit { get; set; }
        public bool BypassInterAccountTransferBatchAudit { get; set; }
        public bool BypassExpensePayableAudit { get; set; }
        public bool BypassGeneralLedgerAudit { get; set; }
        public bool BypassEnrollmentRequestAudit { get; set; }
        /// <summary>
        /// One of three receipt exclusions, with ExcludeChequeMaturityDateInTransactionReceipt and
        /// ExcludeCustomerAccountBalanceInTransactionReceipt; each is a separate switch.
        /// </summary>
        public bool ExcludeChargesInTransactionReceipt { get; set; }
        /// <summary>
        /// A double with no bound here; ValidateMaximumLoanEligibilityInvestmentsMultiplier is a
        /// separate flag, and nothing in this class reads one from the other.
        /// </summary>
        public double MaximumLoanEligibilityInvestmentsMultiplier { get; set; }
        /// <summary>
        /// A byte code; nothing here names its values.
        /// </summary>
        public byte DefaultCustomerFilter { get; set; }
        /// <summary>
        /// Held as a byte, not as text; the factory narrows an int into it.
        /// </summary>
        public byte CustomerStatementPassword { get; set; }
        public string CustomerStatementFooter { get; set; }
        public bool ExcludeChequeMaturityDateInTransactionReceipt { get; set; }
        public bool TrackGuarantorCommittedInvestments { get; set; }
        public bool ReceiveLoanRequestBeforeLoanRegistration { get; set; }
        /// <summary>
        /// Virtual with a public setter; Company does no checking when it is replaced.
        /// </summary>
        public virtual Address Address { get; set; }
        /// <summary>
        /// Filled from the factory's payoutRecoveryPriority argument.
        /// </summary>
        public string RecoveryPriority { get; set; }
        public bool IsWithholdingTaxAgent { get; set; }
        public bool EnforceBudgetControl { get; set; }
        public bool LocalizeOnlineNotifications { get; set; }
        public bool ExcludeCustomerAccountBalanceInTransactionReceipt { get; set; }
        public bool EnforceFixedDepositBands { get; set; }
        /// <summary>
        /// Arrears recovery is switched per path: cash deposit, external cheque clearance and fixed
        /// deposit payment each have their own flag.
        /// </summary>
        public bool RecoverArrearsOnCashDeposit { get; set; }
        public bool RecoverArrearsOnExternalChequeClearance { get; set; }
        public bool RecoverArrearsOnFixedDepositPayment { get; set; }
        public bool EnforceSystemLock { get; set; }
        public bool EnforceTellerLimits { get; set; }
        public bool EnforceSingleUserSession { get; set; }
        public bool EnforceMobileToBankReconciliationVerification { get; set; }
        public bool ReceiveEnrollmentRequestBeforeCustomerRegistration { get; set; }
        public bool OverrideStraightLineCapitalizationIfLoanPastDueDate { get; set; }
        public bool OpenMembershipRecruitmentPolicy { get; set; }
        public bool SuppressGuarantorValidation { get; set; }
        public bool EnforceTreasuryLimits { get; set; }
        public bool SuppressLoaningApprovalPrintouts { get; set; }
        public bool ValidateMaximumLoanEligibilityInvestmentsMultiplier { get; set; }
        public bool EnforceStrictMakerCheckerValidation { get; set; }
        public bool EnforceBankToBankReconciliationVerification { get; set; }
        public bool EnforceLoanApplicationSanityChecks { get; set; }
        public bool BypassWithdrawalSettlementBatchAudit { get; set; }
        public bool BypassEmolumentBatchAudit { get; set; }
        public bool EnableWatermarking { get; set; }
        public bool AutofillLoanRegistrationTerm { get; set; }
        public bool EnableDetailedCustomerStatementParticulars { get; set; }
        public bool PermitOwnAccountTransactions { get; set; }
        public bool RestrictLoanRepaymentModeLookup { get; set; }
        public bool RelieveInitialAmountAttachedToGuarantor { get; set; }
        public bool SuppressCustomerLoanStatementMerging { get; set; }
        public bool AutofillApprovedLoanAmount { get; set; }
        public bool SuppressLoaningPerformanceAssessment { get; set; }
        public bool BypassFixedDepositAudit { get; set; }
        public bool EnforceRelationshipManagerAtLoanApproval { get; set; }
        /// <summary>
        /// A short, so at most 32767; the unit of the period is not stated in this class.
        /// </summary>
        public short OTPValidityPeriod { get; set; }
        public bool ShowAlternateChannelServiceEnquiryOnDebitCardRegister { get; set; }
        /// <summary>
        /// Optional currency key with no navigation here; the factory stores Guid.Empty as null.
        /// </summary>
        public Guid? CurrencyId { get; set; }

        /// <summary>
        /// The setter is private and the class has UnLock but no Lock, so nothing here sets it to
        /// true.
        /// </summary>
        public bool IsLocked { get; private set; }

        /// <summary>
        /// Clears the lock; on a company that is already unlocked it does nothing, and this class
        /// offers no way back to locked.
        /// </summary>
        public void UnLock()
        {
            // The check only skips writing false over false; the result is the same either way.
            if (IsLocked)
                IsLocked = false;
        }
    }
}
