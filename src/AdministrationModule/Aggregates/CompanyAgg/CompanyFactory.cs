/*
 * Creates a company from a long list of settings: descriptive texts, receipt layout, audit bypass
 * switches, loan, receipt and security policy flags, an address and an optional currency. Every
 * argument except currencyId is copied onto a new Company in a single object initializer. The
 * company then gets its identity, a normalized currency id, an UnLock call and a local-time
 * CreatedDate, in that order, before it is returned. No argument is validated or range-checked
 * here.
 */
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.CompanyAgg
{
    using Seedwork;
    using Infrastructure.Crosscutting.Framework.Utils;
    using Domain.MainBoundedContext.ValueObjects;
    /// <summary>
    /// Static and stateless: CreateCompany is its only member and it calls no repository, so
    /// persisting the new company is left to the caller.
    /// </summary>
    public static class CompanyFactory
    {
        /// <summary>
        /// Arguments are positional and dozens of them are bool, so a caller that swaps two
        /// neighbours still compiles and silently sets the wrong flags. The parameter order also
        /// differs from the initializer order: for example, enforceTellerLimits comes before
        /// enforceSystemLock here but is assigned after it below. Named arguments are the reliable
        /// way to call this. Two parameters land on properties with other names:
        /// payoutRecoveryPriority goes to RecoveryPriority and otpValidityPeriod goes to
        /// OTPValidityPeriod. currencyId is listed first but applied last.
        /// </summary>
        public static Company CreateCompany(Guid? currencyId, string description, string vision, string mission, string motto, 
            string registrationNumber, string personalIdentificationNumber, string applicationDisplayName, 
            int transactionReceiptTopIndentation, int transactionReceiptLeftIndentation, 
            string transactionReceiptFooter, int fingerprintBiometricThreshold, bool applicationMembershipTextAlertsEnabled, 
            bool enforceCustomerAccountMakerChecker, bool bypassJournalVoucherAudit, bool bypassCreditBatchAudit, bool bypassDebitBatchAudit,
            bool bypassRefundBatchAudit, bool bypassWireTransferBatchAudit, bool bypassLoanDisbursementBatchAudit, 
            bool bypassJournalReversalBatchAudit, bool bypassInterAccountTransferBatchAudit, 
            bool bypassExpensePayableAudit, bool bypassGeneralLedgerAudit, bool bypassEnrollmentRequestAudit, 
            bool excludeChargesInTransactionReceipt, double maximumLoanEligibilityInvestmentsMultiplier, 
            int defaultCustomerFilter, int customerStatementPassword, string customerStatementFooter, bool excludeChequeMaturityDateInTransactionReceipt,  bool trackGuarantorCommittedInvestments,
            bool receiveLoanRequestBeforeLoanRegistration, Address address, string payoutRecoveryPriority,
            bool isWithholdingTaxAgent, bool enforceBudgetControl, bool localizeOnlineNotifications, bool excludeCustomerAccountBalanceInTransactionReceipt,
            bool enforceFixedDepositBands, bool recoverArrearsOnCashDeposit, bool recoverArrearsOnExternalChequeClearance, bool recoverArrearsOnFixedDepositPayment,
            bool enforceTellerLimits, bool enforceSystemLock, bool enforceSingleUserSession, bool enforceMobileToBankReconciliationVerification, bool receiveEnrollmentRequestBeforeCustomerRegistration,
            bool overrideStraightLineCapitalizationIfLoanPastDueDate, bool openMembershipRecruitmentPolicy, bool suppressGuarantorValidation,
            bool enforceTreasuryLimits, bool suppressLoaningApprovalPrintouts, bool validateMaximumLoanEligibilityInvestmentsMultiplier, bool enforceStrictMakerCheckerValidation,
            bool enforceBankToBankReconciliationVerification, bool enforceLoanApplicationSanityChecks, bool bypassWithdrawalSettlementBatchAudit, bool bypassEmolumentBatchAudit,
            bool enableWatermarking, bool autofillLoanRegistrationTerm, bool enableDetailedCustomerStatementParticulars, bool permitOwnAccountTransactions,
            bool restrictLoanRepaymentModeLookup, bool relieveInitialAmountAttachedToGuarantor, bool suppressCustomerLoanStatementMerging, bool autofillApprovedLoanAmount,
            bool suppressLoaningPerformanceAssessment, bool bypassFixedDepositAudit, bool enforceRelationshipManagerAtLoanApproval, short otpValidityPeriod, bool showAlternateChannelServiceEnquiryOnDebitCardRegister)
        {

            // Four int arguments are narrowed to Byte: both transaction receipt indentations,
            // defaultCustomerFilter and customerStatementPassword. In an unchecked context, only 0
            // to 255 pass through unchanged, because the cast keeps the low eight bits: 300
            // becomes 44 and -1 becomes 255. maximumLoanEligibilityInvestmentsMultiplier stays a
            // double and fingerprintBiometricThreshold stays an int. String arguments, null ones
            // included, are assigned exactly as given.
            var company = new Company {
                Description = description,
                Vision = vision,
                Mission = mission,
                Motto = motto,
                RegistrationNumber = registrationNumber,
                PersonalIdentificationNumber = personalIdentificationNumber,
                ApplicationDisplayName = applicationDisplayName,
                TransactionReceiptTopIndentation = (Byte)transactionReceiptTopIndentation,
                TransactionReceiptLeftIndentation = (Byte)transactionReceiptLeftIndentation,
                TransactionReceiptFooter = transactionReceiptFooter,
                FingerprintBiometricThreshold = fingerprintBiometricThreshold,
                ApplicationMembershipTextAlertsEnabled = applicationMembershipTextAlertsEnabled,
                EnforceCustomerAccountMakerChecker = enforceCustomerAccountMakerChecker,
                BypassJournalVoucherAudit = bypassJournalVoucherAudit,
                BypassCreditBatchAudit = bypassCreditBatchAudit,
                BypassDebitBatchAudit = bypassDebitBatchAudit,
                BypassRefundBatchAudit = bypassRefundBatchAudit,
                BypassWireTransferBatchAudit = bypassWireTransferBatchAudit,
                BypassLoanDisbursementBatchAudit = bypassLoanDisbursementBatchAudit,
                BypassJournalReversalBatchAudit = bypassJournalReversalBatchAudit,
                BypassInterAccountTransferBatchAudit = bypassInterAccountTransferBatchAudit,
                BypassExpensePayableAudit = bypassExpensePayableAudit,
                BypassGeneralLedgerAudit = bypassGeneralLedgerAudit,
                BypassEnrollmentRequestAudit = bypassEnrollmentRequestAudit,
                ExcludeChargesInTransactionReceipt = excludeChargesInTransactionReceipt,
                MaximumLoanEligibilityInvestmentsMultiplier = maximumLoanEligibilityInvestmentsMultiplier,
                DefaultCustomerFilter = (Byte)defaultCustomerFilter,
                CustomerStatementPassword = (Byte)customerStatementPassword,
                CustomerStatementFooter = customerStatementFooter,
                ExcludeChequeMaturityDateInTransactionReceipt = excludeChequeMaturityDateInTransactionReceipt,
                TrackGuarantorCommittedInvestments = trackGuarantorCommittedInvestments,
                ReceiveLoanRequestBeforeLoanRegistration = receiveLoanRequestBeforeLoanRegistration,
                Address = address,
                RecoveryPriority = payoutRecoveryPriority,
                IsWithholdingTaxAgent = isWithholdingTaxAgent,
                EnforceBudgetControl = enforceBudgetControl,
                LocalizeOnlineNotifications = localizeOnlineNotifications,
                ExcludeCustomerAccountBalanceInTransactionReceipt = excludeCustomerAccountBalanceInTransactionReceipt,
                EnforceFixedDepositBands = enforceFixedDepositBands,
                RecoverArrearsOnCashDeposit = recoverArrearsOnCashDeposit,
                RecoverArrearsOnExternalChequeClearance = recoverArrearsOnExternalChequeClearance,
                RecoverArrearsOnFixedDepositPayment = recoverArrearsOnFixedDepositPayment,
                EnforceSystemLock = enforceSystemLock,
                EnforceTellerLimits = enforceTellerLimits,
                EnforceSingleUserSession = enforceSingleUserSession,
                EnforceMobileToBankReconciliationVerification = enforceMobileToBankReconciliationVerification,
                ReceiveEnrollmentRequestBeforeCustomerRegistration = receiveEnrollmentRequestBeforeCustomerRegistration,
                OverrideStraightLineCapitalizationIfLoanPastDueDate = overrideStraightLineCapitalizationIfLoanPastDueDate,
                OpenMembershipRecruitmentPolicy = openMembershipRecruitmentPolicy,
                SuppressGuarantorValidation = suppressGuarantorValidation,
                EnforceTreasuryLimits = enforceTreasuryLimits,
                SuppressLoaningApprovalPrintouts = suppressLoaningApprovalPrintouts,
                ValidateMaximumLoanEligibilityInvestmentsMultiplier = validateMaximumLoanEligibilityInvestmentsMultiplier,
                EnforceStrictMakerCheckerValidation = enforceStrictMakerCheckerValidation,
                EnforceBankToBankReconciliationVerification = enforceBankToBankReconciliationVerification,
                EnforceLoanApplicationSanityChecks = enforceLoanApplicationSanityChecks,
                BypassWithdrawalSettlementBatchAudit = bypassWithdrawalSettlementBatchAudit,
                BypassEmolumentBatchAudit = bypassEmolumentBatchAudit,
                EnableWatermarking = enableWatermarking,
                AutofillLoanRegistrationTerm = autofillLoanRegistrationTerm,
                EnableDetailedCustomerStatementParticulars = enableDetailedCustomerStatementParticulars,
                PermitOwnAccountTransactions = permitOwnAccountTransactions,
                RestrictLoanRepaymentModeLookup = restrictLoanRepaymentModeLookup,
                RelieveInitialAmountAttachedToGuarantor = relieveInitialAmountAttachedToGuarantor,
                SuppressCustomerLoanStatementMerging = suppressCustomerLoanStatementMerging,
                AutofillApprovedLoanAmount = autofillApprovedLoanAmount,
                SuppressLoaningPerformanceAssessment = suppressLoaningPerformanceAssessment,
                BypassFixedDepositAudit = bypassFixedDepositAudit,
                EnforceRelationshipManagerAtLoanApproval = enforceRelationshipManagerAtLoanApproval,
                OTPValidityPeriod = otpValidityPeriod,
                ShowAlternateChannelServiceEnquiryOnDebitCardRegister = showAlternateChannelServiceEnquiryOnDebitCardRegister
            };

            // The identity comes from GenerateNewIdentity rather than from any argument, so
            // callers cannot choose the Id of a new company.
            company.GenerateNewIdentity();
            // currencyId follows the same rule as the branch factory's ids: null and Guid.Empty
            // both give a null CurrencyId, and any other Guid is kept.
            company.CurrencyId = currencyId.HasValue ? currencyId.Value == Guid.Empty ? default(Guid?) : currencyId.Value : default(Guid?);
            // UnLock runs on every company this method creates, whatever the arguments. The
            // enforceSystemLock setting is only stored and has no bearing on this call.
            company.UnLock();
            // CreatedDate uses DateTime.Now, the local clock of the machine running the code, as
            // do the other factories in this module.
            company.CreatedDate = DateTime.Now;
            return company;
        }

    }
}
