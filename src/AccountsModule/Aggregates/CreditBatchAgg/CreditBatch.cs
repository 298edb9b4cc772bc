using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CreditBatchAgg
{
    public class CreditBatch : Entity
    {
        public int Status { get; set; }
        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        public string Reference { get; set; }
        public Guid? CreditTypeId { get; set; }
        public virtual CreditType CreditType { get; private set; }
        public int BatchNumber { get; set; }
        public int Type { get; set; }
    }
}
