using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.InterAccountTransferBatchDynamicChargeAgg
{
    public class InterAccountTransferBatchDynamicCharge : Entity
    {
        public Guid InterAccountTransferBatchId { get; set; }
        public Guid DynamicChargeId { get; set; }
    }
}
