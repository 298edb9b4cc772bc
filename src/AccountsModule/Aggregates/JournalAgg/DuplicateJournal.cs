/*
 * Mirrors a Journal header as plain keys and values, with no navigation to branch or posting
 * period, adds an ExceptionMessage, and carries its lines as a HashSet of DuplicateJournalEntry.
 */
using System;
using System.Collections.Generic;
using Domain.MainBoundedContext.AccountsModule.Aggregates.JournalEntryAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.JournalAgg
{
    /// <summary>
    /// A copy of a Journal and its entries, made by JournalExtensions.MaterializeDuplicate with the
    /// given ExceptionMessage; it keeps the source journal's Id and SequentialId.
    /// </summary>
    public class DuplicateJournal : Entity
    {
        /// <summary>
        /// Nullable like Journal.ParentId, where null marks a journal with no parent.
        /// </summary>
        public Guid? ParentId { get; set; }
        public Guid PostingPeriodId { get; set; }
        public Guid BranchId { get; set; }
        public Guid? AlternateChannelLogId { get; set; }
        public short? LocalCurrency { get; set; }
        public decimal TotalValue { get; set; }
        public int ModuleNavigationItemCode { get; set; }
        public string PrimaryDescription { get; set; }
        public string SecondaryDescription { get; set; }
        public string Reference { get; set; }
        /// <summary>
        /// The one header field Journal lacks; every other header field here shares Journal's name
        /// and type.
        /// </summary>
        public string ExceptionMessage { get; set; }
        public string ApplicationUserName { get; set; }
        public string EnvironmentUserName { get; set; }
        public string EnvironmentMachineName { get; set; }
        public string EnvironmentDomainName { get; set; }
        public string EnvironmentOSVersion { get; set; }
        public string EnvironmentMACAddress { get; set; }
        public string EnvironmentMotherboardSerialNumber { get; set; }
        public string EnvironmentProcessorId { get; set; }
        public string EnvironmentIPAddress { get; set; }
        public short TransactionCode { get; set; }
        public DateTime ValueDate { get; set; }
        public bool SuppressAccountAlert { get; set; }
        public bool IsLocked { get; set; }
        /// <summary>
        /// Stored as given; nothing in this class recomputes it or checks it against the other
        /// fields.
        /// </summary>
        public string IntegrityHash { get; set; }
        public byte? SequenceHint { get; set; }
        /// <summary>
        /// Starts as an empty set, so lines can be added to a new duplicate without a null check;
        /// the public setter lets the whole set be replaced.
        /// </summary>
        public virtual HashSet<DuplicateJournalEntry> JournalEntries { get; set; } = new HashSet<DuplicateJournalEntry>();
    }
}
