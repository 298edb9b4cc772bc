using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.DebitTypeAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DebitBatchAgg
{
    /// <summary>
    /// A numbered batch of debits of one DebitType at a branch, with a reference and a priority.
    /// </summary>
    public class DebitBatch : Entity
    {
        public Guid DebitTypeId { get; set; }
        public virtual DebitType DebitType { get; private set; }
        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        public string Reference { get; set; }
        public byte Priority { get; set; }
        /// <summary>
        /// A plain int matched against the caller's value by DebitBatchesWithStatus. The factory
        /// sets neither Status nor BatchNumber, so both start at 0.
        /// </summary>
        public int Status { get; set; }
        public int BatchNumber { get; set; }
    }
}
