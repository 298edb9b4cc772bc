/*
 * Links one customer to one bulk message batch through two Guid keys with matching navigation
 * properties, plus an Address value object. BulkMessageBatchEntryFactory sets the keys, address
 * and creation date, then gives the entry a new identity.
 */
using Domain.MainBoundedContext.MessagingModule.Aggregates.BulkMessageBatchAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.BulkMessageBatchEntryAgg
{
    /// <summary>
    /// Class that represents the unique BulkMessageBatchEntry aggregate root
    /// </summary>
    public class BulkMessageBatchEntry : Entity
    {
        public Guid BulkMessageBatchId { get; set; }
        /// <summary>
        /// This cannot be set from outside the class, so callers link the batch by setting
        /// BulkMessageBatchId.
        /// </summary>
        public virtual BulkMessageBatch BulkMessageBatch { get; private set; }

        public Guid CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }
        public virtual Address Address { get; set; }
    }
}
