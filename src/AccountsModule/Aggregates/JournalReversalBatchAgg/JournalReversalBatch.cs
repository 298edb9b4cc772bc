using System;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.JournalReversalBatchAgg
{
    public class JournalReversalBatch : Entity
    {
        public int Status { get; set; }
        public Guid? BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        public string Remarks { get; set; }
        public int BatchNumber { get; set; }
    }
}
