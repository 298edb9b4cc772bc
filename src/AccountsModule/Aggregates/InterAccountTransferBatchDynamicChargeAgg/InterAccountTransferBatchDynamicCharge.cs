using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.InterAccountTransferBatchDynamicChargeAgg
{
    /// <summary>
    /// Join entity that links one dynamic charge to one inter-account transfer batch; both keys are
    /// plain Guids with no navigation.
    /// </summary>
    public class InterAccountTransferBatchDynamicCharge : Entity
    {
        public Guid InterAccountTransferBatchId { get; set; }
        public Guid DynamicChargeId { get; set; }
    }
}
