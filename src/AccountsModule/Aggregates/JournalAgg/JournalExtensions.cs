/*
 * Helpers for Journal aggregates: a SHA-1 integrity hash over the journal's fields, audit-name
 * defaults, a cache key built from the journal and entry hashes, a copy into a DuplicateJournal,
 * and a check on entry totals. CreateCacheKey reads IntegrityHash values, so GenerateIntegrityHash
 * on the journal, and whatever sets the entries' hashes, must run first for the key to reflect
 * current data. Auditify should run before hashing if its defaulted ApplicationUserName is meant
 * to be covered.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.JournalEntryAgg;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.JournalAgg
{
    public static class JournalExtensions
    {
        public static void GenerateIntegrityHash(this Journal journal)
        {
            using (var sha1 = SHA1.Create())
            {
                var str = new StringBuilder();

                // Fields are joined with "|" in a fixed order; reordering them changes every hash.
                // Null strings become empty so they join as nothing. Non-string values use their
                // default ToString, and "/" in the date format is the culture's date separator.
                // CreatedDate is cut to the minute, so a change only in seconds leaves the hash
                // unchanged.
                str.Append(string.Join("|", journal.PostingPeriodId, journal.BranchId, journal.AlternateChannelLogId,
                    journal.LocalCurrency, journal.TotalValue, journal.PrimaryDescription ?? string.Empty, journal.SecondaryDescription ?? string.Empty, 
                    journal.Reference ?? string.Empty, journal.ApplicationUserName ?? string.Empty, journal.EnvironmentUserName ?? string.Empty,
                    journal.EnvironmentMachineName ?? string.Empty, journal.EnvironmentDomainName ?? string.Empty, journal.EnvironmentMACAddress ?? string.Empty,
                    journal.EnvironmentMotherboardSerialNumber ?? string.Empty, journal.EnvironmentProcessorId ?? string.Empty, journal.EnvironmentOSVersion ?? string.Empty,
                    journal.EnvironmentIPAddress ?? string.Empty, journal.ModuleNavigationItemCode, journal.TransactionCode,journal.SuppressAccountAlert, journal.SequenceHint, journal.CreatedDate.ToString("dd/MM/yyyy HH:mm")));

                var data = Encoding.UTF8.GetBytes(string.Format("{0}", str));
                // BitConverter gives uppercase hex pairs separated by dashes; removing the dashes
                // leaves a 40-character string for SHA-1's 20 bytes.
                journal.IntegrityHash = BitConverter.ToString(sha1.ComputeHash(data)).Replace("-", string.Empty);
            }
        }

        public static void Auditify(this Journal journal)
        {
            // Formatting through "{0}" turns null into an empty string, so a null or empty name
            // becomes "___SYS___". A whitespace-only name is kept as is.
            journal.ApplicationUserName = string.Format("{0}", journal.ApplicationUserName).Length == 0 ? "___SYS___" : journal.ApplicationUserName;

            // The journal and each entry only receive the application user name when CreatedBy is
            // null, empty or whitespace; existing values are kept.
            if (string.IsNullOrWhiteSpace(journal.CreatedBy))
            {
                journal.CreatedBy = journal.ApplicationUserName;
            }

            foreach (var journalEntry in journal.JournalEntries)
            {
                if (string.IsNullOrWhiteSpace(journalEntry.CreatedBy))
                {
                    journalEntry.CreatedBy = journal.ApplicationUserName;
                }
            }
        }

        public static Guid CreateCacheKey(this Journal journal)
        {
            // The key text is the journal hash followed by each entry hash, each ending with "^",
            // so entry order affects the key.
            var traffic = new StringBuilder();

            traffic.Append(journal.IntegrityHash + "^");

            foreach (var je in journal.JournalEntries)
            {
                traffic.Append(je.IntegrityHash + "^");
            }

            return GuidUtility.Create(GuidUtility.IsoOidNamespace, string.Format("{0}", traffic));
        }

        /// <summary>
        /// Copies the journal and its entries into duplicate records that carry the given exception
        /// message, keeping the original Id and SequentialId through ChangeCurrentIdentity.
        /// </summary>
        public static DuplicateJournal MaterializeDuplicate(this Journal journal, string exceptionMessage)
        {
            var duplicateJournal = new DuplicateJournal
            {
                ParentId = journal.ParentId,
                PostingPeriodId = journal.PostingPeriodId,
                BranchId = journal.BranchId,
                AlternateChannelLogId = journal.AlternateChannelLogId,
                LocalCurrency = journal.LocalCurrency,
                TotalValue = journal.TotalValue,
                ModuleNavigationItemCode = journal.ModuleNavigationItemCode,
                PrimaryDescription = journal.PrimaryDescription,
                SecondaryDescription = journal.SecondaryDescription,
                Reference = journal.Reference,
                ExceptionMessage = exceptionMessage,
                ApplicationUserName = journal.ApplicationUserName,
                EnvironmentUserName = journal.EnvironmentUserName,
                EnvironmentMachineName = journal.EnvironmentMachineName,
                EnvironmentDomainName = journal.EnvironmentDomainName,
                EnvironmentOSVersion = journal.EnvironmentOSVersion,
                EnvironmentMACAddress = journal.EnvironmentMACAddress,
                EnvironmentMotherboardSerialNumber = journal.EnvironmentMotherboardSerialNumber,
                EnvironmentProcessorId = journal.EnvironmentProcessorId,
                EnvironmentIPAddress = journal.EnvironmentIPAddress,
                TransactionCode = journal.TransactionCode,
                ValueDate = journal.ValueDate,
                SuppressAccountAlert = journal.SuppressAccountAlert,
                IsLocked = journal.IsLocked,
                IntegrityHash = journal.IntegrityHash,
                SequenceHint = journal.SequenceHint,
                ModifiedBy = journal.ModifiedBy,
                ModifiedDate = journal.ModifiedDate,
                CreatedBy = journal.CreatedBy,
                CreatedDate = journal.CreatedDate,
            };

            duplicateJournal.ChangeCurrentIdentity(journal.Id, journal.SequentialId);

            //Loop into journal entries and materialize
            foreach (var journalEntry in journal.JournalEntries)
            {
                var duplicateJournalEntry = new DuplicateJournalEntry
                {
                    DuplicateJournalId = journalEntry.JournalId,
                    ChartOfAccountId = journalEntry.ChartOfAccountId,
                    CustomerAccountId = journalEntry.CustomerAccountId,
                    ReferenceType = journalEntry.ReferenceType,
                    ReferenceId = journalEntry.ReferenceId,
                    Amount = journalEntry.Amount,
                    ValueDate = journalEntry.ValueDate,
                    IntegrityHash = journalEntry.IntegrityHash,
                    Remarks = journalEntry.Remarks,
                    ModifiedBy = journalEntry.ModifiedBy,
                    ModifiedDate = journalEntry.ModifiedDate,
                    CreatedBy = journalEntry.CreatedBy,
                    CreatedDate = journalEntry.CreatedDate
                };

                duplicateJournalEntry.ChangeCurrentIdentity(journalEntry.Id, journalEntry.SequentialId);

                duplicateJournal.JournalEntries.Add(duplicateJournalEntry);
            }

            return duplicateJournal;
        }

        /// <summary>
        /// The result is true only when the entry amounts sum to zero, whatever TotalValue is: dif
        /// equals leftTotal exactly when rightTotal is 0. For example, with TotalValue 100 and
        /// entries +100 and -100, the sum is 0, dif is 100 and the result is true; with entries
        /// +100 and -50 it is false.
        /// </summary>
        public static bool ValidateDoubleEntries(this Journal journal)
        {
            var leftTotal = journal.TotalValue;
            var rightTotal = journal.JournalEntries.Sum(x => x.Amount);
            var dif = leftTotal - rightTotal;

            return leftTotal == dif;
        }
    }
}
