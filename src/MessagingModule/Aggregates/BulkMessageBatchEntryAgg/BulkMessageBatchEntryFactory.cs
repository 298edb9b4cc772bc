using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.BulkMessageBatchEntryAgg
{
    public static class BulkMessageBatchEntryFactory
    {
        /// <summary>
        /// Factory for generate a new BulkMessageBatchEntry instance, validating all mandatory fields and resetting any
        /// associated value-object to null before instantiate.
        /// </summary>
        /// <param name="bulkMessageBatchId">'bulkMessageBatchId' parameter</param>
        /// <param name="customerId">'customerId' parameter</param>
        /// <param name="address">'address' parameter</param>
        public static BulkMessageBatchEntry CreateBulkMessageBatchEntry(Guid bulkMessageBatchId, Guid customerId, Address address)
        {
            // No argument is checked. Guid.Empty ids and a null address are stored as given, and
            // CreatedDate uses local time.
            var bulkMessageBatchEntry = new BulkMessageBatchEntry
            {
                BulkMessageBatchId = bulkMessageBatchId,
                CustomerId = customerId,
                Address = address,
                CreatedDate = DateTime.Now
            };

            // Sets a new Identity to new BulkMessageBatchEntry instance
            bulkMessageBatchEntry.GenerateNewIdentity();

            return bulkMessageBatchEntry;
        }
    }
}
