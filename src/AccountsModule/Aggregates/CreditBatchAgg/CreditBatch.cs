using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CreditBatchAgg
{
    /// <summary>
    /// A numbered batch of credits at a branch, optionally of a CreditType.
    /// CreditBatchSpecifications selects batches by creation date, Status and Type, and by branch,
    /// reference, credit type, creator or number.
    /// </summary>
    public class CreditBatch : Entity
    {
        /// <summary>
        /// Status and Type are plain ints matched against the caller's values; no enum names them.
        /// </summary>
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
