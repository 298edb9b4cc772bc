/*
 * Represents one queued notification for a record. It holds an optional customer, the alert
 * trigger and type, descriptions, reference, amount, value date, media and sender details, a
 * status byte and any exception message.
 */
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.NotificationJobAgg
{
    public class NotificationJob : Entity
    {
        public Guid RecordId { get; set; }
        /// <summary>
        /// Nullable, so a job can exist without a customer; the factory never sets it.
        /// </summary>
        public Guid? CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }
        public byte AlertTrigger { get; set; }
        public short AlertType { get; set; }
        public string PrimaryDescription { get; set; }
        public string SecondaryDescription { get; set; }
        public string Reference { get; set; }
        public decimal TotalValue { get; set; }
        public string ValueDate { get; set; }
        public string MediaSKU { get; set; }
        public string MailSender { get; set; }
        public byte Status { get; set; }
        public string ExceptionMessage { get; set; }

        public NotificationJob()
        {
        }
    }
}
