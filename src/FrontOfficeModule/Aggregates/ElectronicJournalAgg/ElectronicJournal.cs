using System;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ElectronicJournalAgg
{
    /// <summary>
    /// An electronic journal file, known by its FileName, with its header and trailer records.
    /// </summary>
    public class ElectronicJournal : Entity
    {
        public string FileName { get; set; }
        public virtual HeaderRecord HeaderRecord { get; set; }
        public virtual TrailerRecord TrailerRecord { get; set; }
        /// <summary>
        /// An int, unlike the byte status columns of other entities. ElectronicJournalFullText
        /// filters on it; the factory does not set it.
        /// </summary>
        public int Status { get; set; }
    }
}
