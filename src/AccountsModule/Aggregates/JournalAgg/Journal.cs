using System;
using System.Collections.Generic;
using Domain.MainBoundedContext.AccountsModule.Aggregates.JournalEntryAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.JournalAgg
{
    /// <summary>
    /// A journal header and its JournalEntry lines: posting period, branch, total value,
    /// descriptions, codes, and user and machine details from the ServiceHeader; built by
    /// JournalFactory.
    /// </summary>
    public class Journal : Entity
    {
        public Guid PostingPeriodId { get; set; }
        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        /// <summary>
        /// Null when there is no alternate channel log. For a top-level, non-reversal journal with
        /// certain transaction codes, JournalFactory gives the journal this value as its Id.
        /// </summary>
        public Guid? AlternateChannelLogId { get; set; }
        /// <summary>
        /// JournalFactory sets it from an int argument that defaults to 404.
        /// </summary>
        public short? LocalCurrency { get; set; }
        public decimal TotalValue { get; set; }
        public string PrimaryDescription { get; set; }
        public string SecondaryDescription { get; set; }
        public string Reference { get; set; }
        public string ApplicationUserName { get; set; }
        public string EnvironmentUserName { get; set; }
        public string EnvironmentMachineName { get; set; }
        public string EnvironmentDomainName { get; set; }
        public string EnvironmentMACAddress { get; set; }
        public string EnvironmentMotherboardSerialNumber { get; set; }
        public string EnvironmentProcessorId { get; set; }
        public string EnvironmentOSVersion { get; set; }
        public string EnvironmentIPAddress { get; set; }
        /// <summary>
        /// A ModuleNavigationItemCode value; TransactionCode holds a SystemTransactionCode.
        /// </summary>
        public int ModuleNavigationItemCode { get; set; }
        public short TransactionCode { get; set; }
        public bool SuppressAccountAlert { get; set; }
        /// <summary>
        /// JournalFactory always sets it (0 by default); for a child journal it scales the random
        /// offset added to CreatedDate.
        /// </summary>
        public byte? SequenceHint { get; set; }
        /// <summary>
        /// Written by JournalExtensions.GenerateIntegrityHash from most header fields; ValueDate,
        /// ParentId, IsLocked and the entries are not part of it.
        /// </summary>
        public string IntegrityHash { get; set; }
        public virtual HashSet<JournalEntry> JournalEntries { get; set; } = new HashSet<JournalEntry>();
        /// <summary>
        /// Null for a journal with no parent; JournalFactory stores Guid.Empty as null.
        /// </summary>
        public Guid? ParentId { get; set; }
        /// <summary>
        /// JournalFactory defaults it to CreatedDate and never sets it later than CreatedDate.
        /// </summary>
        public DateTime ValueDate { get; set; }
        public bool IsLocked { get; set; }
    }
}
