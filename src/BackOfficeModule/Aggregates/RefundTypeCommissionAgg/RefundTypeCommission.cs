using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundTypeCommissionAgg
{
    /// <summary>
    /// A commission entry of a refund type. It declares only the RefundTypeId key, by which
    /// RefundTypeCommissionSpecifications select entries.
    /// </summary>
    public class RefundTypeCommission : Entity
    {
        public Guid RefundTypeId { get; set; }
    }
}
