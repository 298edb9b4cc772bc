using System;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.JournalReversalBatchAgg
{
    /// <summary>
    /// A numbered journal reversal batch, optionally tied to a branch.
    /// JournalReversalBatchWithStatus selects it by Status (a plain int) and creation date, and by
    /// branch, remarks, creator or batch number.
    /// </summary>
    public class JournalReversalBatch : Entity
    {
        public int Status { get; set; }
        public Guid? BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        public string Remarks { get; set; }
        public int BatchNumber { get; set; }
    }
}
