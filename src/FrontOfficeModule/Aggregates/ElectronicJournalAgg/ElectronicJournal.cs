using System;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ElectronicJournalAgg
{
    public class ElectronicJournal : Entity
    {
        public string FileName { get; set; }
        public virtual HeaderRecord HeaderRecord { get; set; }
        public virtual TrailerRecord TrailerRecord { get; set; }
        public int Status { get; set; }
    }
}
