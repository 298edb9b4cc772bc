/*
 * Builds a new BulkMessageBatch with a fresh identity, the given branch and message fields, and a
 * local-time CreatedDate; BatchNumber and Status are left at 0.
 */
using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.BulkMessageBatchAgg
{
    public static class BulkMessageBatchFactory
    {
        public static BulkMessageBatch CreateBulkMessageBatch(Guid branchId, int messageType, string messageSubject, string messageBody, string reference, int priority)
        {
            var bulkMessageBatch = new BulkMessageBatch();

            bulkMessageBatch.GenerateNewIdentity();
            bulkMessageBatch.BranchId = branchId;
            // Both int-to-byte casts here run unchecked by default, so a value of 300 would store
            // 44.
            bulkMessageBatch.MessageType = (byte)messageType;
            bulkMessageBatch.MessageSubject = messageSubject;
            bulkMessageBatch.MessageBody = messageBody;
            bulkMessageBatch.Reference = reference;
            bulkMessageBatch.Priority = (byte)priority;
            bulkMessageBatch.CreatedDate = System.DateTime.Now;

            return bulkMessageBatch;
        }
    }
}
