/*
 * Creates a record that links a transfer batch to a dynamic charge, with a new identity and a
 * local-time CreatedDate. Neither Guid is checked, so Guid.Empty is stored as given.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.InterAccountTransferBatchDynamicChargeAgg
{
    public static class InterAccountTransferBatchDynamicChargeFactory
    {
        public static InterAccountTransferBatchDynamicCharge CreateInterAccountTransferBatchDynamicCharge(Guid interAccountTransferBatchId, Guid dynamicChargeId)
        {
            var interAccountTransferBatchDynamicCharge = new InterAccountTransferBatchDynamicCharge();
            interAccountTransferBatchDynamicCharge.GenerateNewIdentity();

            interAccountTransferBatchDynamicCharge.InterAccountTransferBatchId = interAccountTransferBatchId;
            interAccountTransferBatchDynamicCharge.DynamicChargeId = dynamicChargeId;

            interAccountTransferBatchDynamicCharge.CreatedDate = DateTime.Now;

            return interAccountTransferBatchDynamicCharge;
        }
    }
}
