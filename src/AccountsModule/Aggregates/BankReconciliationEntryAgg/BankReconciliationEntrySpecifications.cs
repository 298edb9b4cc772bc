/*
 * Builds query predicates over the reconciliation entries of one period. Besides an always-true
 * default and the reconciled and unreconciled filters, BankReconciliationEntryFullText takes
 * search text and an int naming one JournalEntryFilter field. It sanitizes the text and adds a
 * single condition on that field, reached through the entry's journal entry and then its journal,
 * chart of account or customer. The predicates use SqlFunctions, so they work only when Entity
 * Framework translates them to SQL.
 */
using System;
using System.Linq.Expressions;
using System.Data.Entity.SqlServer;
using Infrastructure.Crosscutting.Framework.Extensions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BankReconciliationEntryAgg
{
    /// <summary>
    /// Class for defining BankReconciliationEntry's specifications
    /// </summary>
    public static class BankReconciliationEntrySpecifications
    {

        /// <summary>
        /// Matches every entry; the period filters below do not start from it.
        /// </summary>
        public static Specification<BankReconciliationEntry> DefaultSpec()
        {
            Specification<BankReconciliationEntry> specification = new TrueSpecification<BankReconciliationEntry>();
            return specification;
        }

        public static Specification<BankReconciliationEntry> ReconciledBankReconciliationEntryWithBankReconciliationPeriodId(Guid bankReconciliationPeriodId)
        {
            // Status is compared with the Reconciled enum value cast to byte, the property's type.
            Specification<BankReconciliationEntry> specification = new DirectSpecification<BankReconciliationEntry>(x => x.BankReconciliationPeriodId == bankReconciliationPeriodId
                                                                                                           && x.Status == (byte)ReconciliationStatus.Reconciled);
            return specification;
        }

        public static Specification<BankReconciliationEntry> UnreconciledBankReconciliationEntryWithBankReconciliationPeriodId(Guid bankReconciliationPeriodId)
        {
            // This is the same period test with the Unreconciled value; entries with any other
            // status match neither filter.
            Specification<BankReconciliationEntry> specification = new DirectSpecification<BankReconciliationEntry>(x => x.BankReconciliationPeriodId == bankReconciliationPeriodId
                                                        && x.Status == (byte)ReconciliationStatus.Unreconciled);
            return specification;
        }

        /// <summary>
        /// journalEntryFilter is cast to JournalEntryFilter and picks the one field the text is
        /// matched against.
        /// </summary>
        public static Specification<BankReconciliationEntry> BankReconciliationEntryFullText(Guid bankReconciliationPeriodId, string text, int journalEntryFilter)
        {
            // The period condition always applies, even when the text is empty.
            Specification<BankReconciliationEntry> specification = new DirectSpecification<BankReconciliationEntry>(x => x.BankReconciliationPeriodId == bankReconciliationPeriodId);

            // Null, empty or whitespace-only text skips all field filters, so every entry in the
            // period is returned.
            if (!String.IsNullOrWhiteSpace(text))
            {
                // The lambdas below capture the variable text, not its value at this point. It
                // must hold the sanitized text before any filter is built, and it must not be
                // reassigned afterwards.
                text = text.SanitizePatIndexInput();

                switch ((JournalEntryFilter)journalEntryFilter)
                {
                    case JournalEntryFilter.UserBranch:
                        // PATINDEX gives the 1-based position where the pattern first matches and
                        // 0 when it does not, so > 0 keeps entries whose branch description
                        // matches. A NULL description yields NULL and is excluded.
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.Journal.Branch.Description) > 0);
                        break;
                    case JournalEntryFilter.PrimaryDescription:
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.Journal.PrimaryDescription) > 0);
                        break;
                    case JournalEntryFilter.SecondaryDescription:
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.Journal.SecondaryDescription) > 0);
                        break;
                    case JournalEntryFilter.Reference:
                        // This Reference is the journal's field; Reference1 to Reference3 further
                        // down belong to the customer.
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.Journal.Reference) > 0);
                        break;
                    case JournalEntryFilter.UserName:
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.Journal.ApplicationUserName) > 0);
                        break;
                    case JournalEntryFilter.PostedFrom:
                        // The PostedFrom choice searches EnvironmentUserName, not the
                        // ApplicationUserName that UserName uses.
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.Journal.EnvironmentUserName) > 0);
                        break;
                    case JournalEntryFilter.MachineName:
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.Journal.EnvironmentMachineName) > 0);
                        break;
                    case JournalEntryFilter.DomainName:
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.Journal.EnvironmentDomainName) > 0);
                        break;
                    case JournalEntryFilter.OSVersion:
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.Journal.EnvironmentOSVersion) > 0);
                        break;
                    case JournalEntryFilter.MACAddress:
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.Journal.EnvironmentMACAddress) > 0);
                        break;
                    case JournalEntryFilter.MotherboardSerialNumber:
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.Journal.EnvironmentMotherboardSerialNumber) > 0);
                        break;
                    case JournalEntryFilter.ProcessorId:
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.Journal.EnvironmentProcessorId) > 0);
                        break;
                    case JournalEntryFilter.IPAddress:
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.Journal.EnvironmentIPAddress) > 0);
                        break;
                    case JournalEntryFilter.AccountName:
                        // AccountName is reached through the journal entry's chart of account
                        // rather than through its journal.
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.ChartOfAccount.AccountName) > 0);
                        break;
                    case JournalEntryFilter.FirstName:
                        // Customer name fields go through CustomerAccount, Customer and
                        // Individual; if any link is missing, the value is NULL and the entry does
                        // not match.
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.CustomerAccount.Customer.Individual.FirstName) > 0);
                        break;
                    case JournalEntryFilter.LastName:
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.CustomerAccount.Customer.Individual.LastName) > 0);
                        break;
                    // The CustomerId choice compares Customer.MemberNumber exactly instead of
                    // using PATINDEX.
                    case JournalEntryFilter.CustomerId:
                        // Switch sections share one scope, so each parsing case declares its own
                        // variable name.
                        int memberNumber = 0;
                        // Digits are pulled from the sanitized text and parsed. If TryParse fails,
                        // for example on digits above 2147483647 such as 3000000000, no condition
                        // is added and the search returns every entry in the period.
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out memberNumber))
                        {
                            specification &= new DirectSpecification<BankReconciliationEntry>(x => x.JournalEntry.CustomerAccount.Customer.MemberNumber == memberNumber);
                        }
                        break;
                    case JournalEntryFilter.AccountNumber:
                        int accountNumber = 0;
                        // This uses the same parsing as the member number case, compared with
                        // Customer.AccountNumber.
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out accountNumber))
                        {
                            specification &= new DirectSpecification<BankReconciliationEntry>(x => x.JournalEntry.CustomerAccount.Customer.AccountNumber == accountNumber);
                        }
                        break;
                    case JournalEntryFilter.PersonalFileNumber:
                        // PersonalFileNumber and the Reference fields sit on Customer itself,
                        // while IdentityCardNumber goes through Individual.
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.CustomerAccount.Customer.PersonalFileNumber) > 0);
                        break;
                    case JournalEntryFilter.IdentityCardNumber:
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case JournalEntryFilter.Reference1:
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.CustomerAccount.Customer.Reference1) > 0);
                        break;
                    case JournalEntryFilter.Reference2:
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.CustomerAccount.Customer.Reference2) > 0);
                        break;
                    case JournalEntryFilter.Reference3:
                        specification &= new DirectSpecification<BankReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.JournalEntry.CustomerAccount.Customer.Reference3) > 0);
                        break;
                    // A filter value that no case handles leaves the specification as the period
                    // test alone.
                    default:
                        break;
                }
            }


            // Each call yields the period test plus at most one field condition.
            return specification;
        }
    }
}
