/*
 * Builds a Journal from posting inputs and a ServiceHeader, copying the caller's user and
 * environment details into audit fields and title-casing the text fields. After the journal gets
 * an identity, child journals have CreatedDate shifted by an offset from
 * NumericExtensions.Randomize. Certain top-level channel transactions instead take the alternate
 * channel log id as their identity. The value date is then capped at the creation time, and the
 * integrity hash is computed last, once every field is set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.JournalAgg
{
    public static class JournalFactory 
    {
        public static Journal CreateJournal(Guid? parentJournalId
            , Guid postingPeriodId
            , Guid branchId
            , Guid? alternateChannelLogId
            , decimal totalValue
            , string primaryDescription
            , string secondaryDescription
            , string reference
            , int moduleNavigationItemCode
            , int transactionCode
            , DateTime? valueDate
            , ServiceHeader serviceHeader
            , int sequenceHint = 0
            , bool suppressAccountAlert = false
            , bool isReversal = false
            , int localCurrency = 404) {
            // Both null and Guid.Empty become null for ParentId and AlternateChannelLogId, so the
            // branches below only need null checks to tell top-level journals from child journals.
            // The casts mean sequenceHint is kept as given only within 0 to 255, and
            // transactionCode only within the short range.
            var journal = new Journal {
                ParentId = parentJournalId == null || parentJournalId == Guid.Empty ? (Guid?) null : parentJournalId
                , PostingPeriodId = postingPeriodId
                , BranchId = branchId
                , AlternateChannelLogId = alternateChannelLogId == null || alternateChannelLogId == Guid.Empty ? (Guid?)null : alternateChannelLogId
                , TotalValue = totalValue
                , LocalCurrency = (short?) localCurrency
                , ModuleNavigationItemCode = moduleNavigationItemCode
                , Reference = reference.ToTitleCase()
                , PrimaryDescription = primaryDescription.ToTitleCase()
                , SecondaryDescription = secondaryDescription.ToTitleCase()
                , ApplicationUserName = serviceHeader.ApplicationUserName
                , EnvironmentUserName = serviceHeader.EnvironmentUserName
                , EnvironmentMachineName = serviceHeader.EnvironmentMachineName
                , EnvironmentDomainName = serviceHeader.EnvironmentDomainName
                , EnvironmentOSVersion = serviceHeader.EnvironmentOSVersion
                , EnvironmentMACAddress = serviceHeader.EnvironmentMACAddress
                , EnvironmentMotherboardSerialNumber = serviceHeader.EnvironmentMotherboardSerialNumber
                , EnvironmentProcessorId = serviceHeader.EnvironmentProcessorId
                , EnvironmentIPAddress = serviceHeader.EnvironmentIPAddress
                , TransactionCode = (short) transactionCode
                , SequenceHint = (byte) sequenceHint
                , CreatedBy = serviceHeader.ApplicationUserName
                , CreatedDate = DateTime.Now
            };
            // This call comes before the branches, so the ChangeCurrentIdentity calls in the
            // switch act on a journal that already has an identity, and they pass its SequentialId
            // along.
            journal.GenerateNewIdentity();
            // Child journals get CreatedDate moved forward by SequenceHint times the Randomize
            // result, in milliseconds. With the default hint of 0, the added offset is 0 ms.
            if (journal.ParentId != null && journal.SequenceHint != null)
                journal.CreatedDate = journal.CreatedDate.AddMilliseconds(journal.SequenceHint.Value *
                                                                          NumericExtensions.Randomize(100.0 * 1.000));
            else if (journal.ParentId != null)
                journal.CreatedDate = journal.CreatedDate.AddMilliseconds(NumericExtensions.Randomize(100.0));
            else if (journal.ParentId == null && !isReversal &&
                     (journal.AlternateChannelLogId != null && journal.AlternateChannelLogId != Guid.Empty))
                switch ((SystemTransactionCode)journal.TransactionCode)
                {
                    // A top-level, non-reversal journal tied to a channel log with any of these
                    // codes takes the channel log id as its identity.
                    case SystemTransactionCode.LoanBooking:
                    case SystemTransactionCode.CashWithdrawal:
                    case SystemTransactionCode.CashSales:
                    case SystemTransactionCode.ChequeDeposit:
                    case SystemTransactionCode.PosWithdrawal:
                    case SystemTransactionCode.SavingDeposit:
                    case SystemTransactionCode.FundsTransfer:
                    case SystemTransactionCode.DirectCreditDeposit:
                    case SystemTransactionCode.StandingInstructions:
                    case SystemTransactionCode.StockPurchase:
                    case SystemTransactionCode.StockSale:
                        journal.ChangeCurrentIdentity(journal.AlternateChannelLogId.Value, journal.SequentialId);
                        break;
                    // For a cash deposit, the identity is switched only when the posting comes
                    // from the Branch module.
                    case SystemTransactionCode.CashDeposit:
                        if ((ModuleNavigationItemCode)moduleNavigationItemCode == ModuleNavigationItemCode.Branch)
                            journal.ChangeCurrentIdentity(journal.AlternateChannelLogId.Value, journal.SequentialId);
                        break;
                    // For a withdrawal approval, the identity is switched only when the posting
                    // comes from the Vault module. Any other code keeps its generated identity.
                    case SystemTransactionCode.CashWithdrawalApproval:
                        if ((ModuleNavigationItemCode)moduleNavigationItemCode == ModuleNavigationItemCode.Vault)
                            journal.ChangeCurrentIdentity(journal.AlternateChannelLogId.Value, journal.SequentialId);
                        break;
                }

            // When no value date is given, it falls back to CreatedDate, including any offset
            // added above.
            journal.ValueDate = valueDate ?? journal.CreatedDate;
            // A value date later than creation is pulled back to it. For example, created today at
            // 10:00 with a value date of tomorrow gives today at 10:00. Earlier dates are kept.
            journal.ValueDate = journal.ValueDate > journal.CreatedDate ? journal.CreatedDate : journal.ValueDate;
            journal.SuppressAccountAlert = suppressAccountAlert;
            // The hash is generated last, so it reflects the final identity, ValueDate and
            // SuppressAccountAlert.
            journal.GenerateIntegrityHash();
            return journal;
        }
    }
}
