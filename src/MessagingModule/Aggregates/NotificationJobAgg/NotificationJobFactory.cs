/*
 * Creates a NotificationJob with a new identity, copies the given record, alert, text, value and
 * delivery fields onto it, and stamps CreatedDate with local time.
 */
using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.NotificationJobAgg
{
    public static class NotificationJobFactory
    {
        public static NotificationJob CreateNotificationJob(Guid recordId, int trigger, int alertType, string primaryDescription, string secondaryDescription, string reference, decimal totalValue, string valueDate, string mediaSKU, string mailSender)
        {
            var notificationJob = new NotificationJob();

            notificationJob.GenerateNewIdentity();
            notificationJob.RecordId = recordId;
            // The trigger is narrowed to a byte and the alert type to a short without a check, so
            // in an unchecked build a trigger of 260 is stored as 4.
            notificationJob.AlertTrigger = (byte)trigger;
            notificationJob.AlertType = (short)alertType;
            notificationJob.PrimaryDescription = primaryDescription;
            notificationJob.SecondaryDescription = secondaryDescription;
            notificationJob.Reference = reference;
            notificationJob.TotalValue = totalValue;
            notificationJob.ValueDate = valueDate;
            notificationJob.MediaSKU = mediaSKU;
            notificationJob.MailSender = mailSender;
            // CustomerId, Status and ExceptionMessage are left at their defaults.
            notificationJob.CreatedDate = System.DateTime.Now;

            return notificationJob;
        }
    }
}
