/*
 * Builds a new transfer batch with a fresh identity, the given branch, type, remarks and priority,
 * and a local-time CreatedDate. Status is left at its default of 0.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.InterAccountTransferBatchAgg
{
    public static class InterAccountTransferBatchFactory
    {
        public static InterAccountTransferBatch CreateInterAccountTransferBatch(Guid branchId, Int32 type, String remarks, Int32 priority)
        {
            var interAccountTransferBatch = new InterAccountTransferBatch();
            interAccountTransferBatch.GenerateNewIdentity();

            interAccountTransferBatch.BranchId = branchId;
            // The Int32 to Byte cast has no range check; in an unchecked context only the low 8
            // bits survive, so 256 becomes 0.
            interAccountTransferBatch.Type = (Byte) type;
            interAccountTransferBatch.Remarks = remarks;
            interAccountTransferBatch.Priority = (Byte) priority;

            interAccountTransferBatch.CreatedDate = DateTime.Now;

            return interAccountTransferBatch;
        }
    }
}
