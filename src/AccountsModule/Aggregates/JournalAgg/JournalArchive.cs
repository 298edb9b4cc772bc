/*
 * Keeps an archived journal header with navigations to its posting period and branch. Unlike
 * Journal it has no ParentId, codes, ValueDate, lock flag or integrity hash, and no collection of
 * its lines; each JournalEntryArchive points back to it by JournalArchiveId.
 */
using System;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.JournalAgg
{
    /// <summary>
    /// An archived journal header; its lines are JournalEntryArchive rows.
    /// JournalArchiveSpecifications selects it by creation date and text, or by channel log id.
    /// </summary>
    public class JournalArchive : Entity
    {
        public Guid PostingPeriodId { get; set; }
        /// <summary>
        /// The navigation setters are private, so code outside the class links the archive through
        /// PostingPeriodId and BranchId rather than by assigning the objects.
        /// </summary>
        public virtual PostingPeriod PostingPeriod { get; private set; }
        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        public decimal TotalValue { get; set; }
        public string PrimaryDescription { get; set; }
        public string SecondaryDescription { get; set; }
        public string Reference { get; set; }
        public string ApplicationUserName { get; set; }
        public string EnvironmentUserName { get; set; }
        public string EnvironmentMachineName { get; set; }
        public string EnvironmentDomainName { get; set; }
        public string EnvironmentOSVersion { get; set; }
        public string EnvironmentMACAddress { get; set; }
        public string EnvironmentMotherboardSerialNumber { get; set; }
        public string EnvironmentProcessorId { get; set; }
        public string EnvironmentIPAddress { get; set; }
        /// <summary>
        /// Nullable, unlike PostingPeriodId and BranchId, which are plain Guids and so always hold
        /// a value on an archived header.
        /// </summary>
        public Guid? AlternateChannelLogId { get; set; }
    }
}
