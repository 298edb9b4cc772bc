using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundTypeCommissionAgg
{
    public class RefundTypeCommission : Entity
    {
        public Guid RefundTypeId { get; set; }
    }
}
