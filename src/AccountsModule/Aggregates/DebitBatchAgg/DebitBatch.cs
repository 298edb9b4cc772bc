using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.DebitTypeAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DebitBatchAgg
{
    public class DebitBatch : Entity
    {
        public Guid DebitTypeId { get; set; }
        public virtual DebitType DebitType { get; private set; }
        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        public string Reference { get; set; }
        public byte Priority { get; set; }
        public int Status { get; set; }
        public int BatchNumber { get; set; }
    }
}
