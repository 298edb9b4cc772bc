/*
 * Builds email alert entities. The factory gives each alert a new identity, the mail message and a
 * creation time from the local clock, and links a customer only when a non-empty id is supplied.
 */
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.EmailAlertAgg
{
    public class EmailAlert : Entity
    {
        public Guid? CustomerId { get; set; }

        public virtual Customer Customer { get; private set; }

        public virtual MailMessage MailMessage { get; set; }

        public EmailAlert()
        {
        }
    }

    public static class EmailAlertFactory
    {
        public static EmailAlert CreateEmailAlert(Guid? customerId, MailMessage mailMessage)
        {
            var emailAlert = new EmailAlert();

            emailAlert.GenerateNewIdentity();

            // Guid.Empty is stored as null, so passing an empty id leaves the alert with no
            // customer, the same as passing no id at all.
            emailAlert.CustomerId = customerId.HasValue && customerId.Value != Guid.Empty ? customerId : null;
            emailAlert.MailMessage = mailMessage;
            emailAlert.CreatedDate = DateTime.Now;

            return emailAlert;
        }
    }
}
