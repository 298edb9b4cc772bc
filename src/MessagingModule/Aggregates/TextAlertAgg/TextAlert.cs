/*
 * Builds text alert entities through a factory that assigns a new identity, the text message, a
 * local-clock creation time and an optional customer link.
 */
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.TextAlertAgg
{
    public class TextAlert : Entity
    {
        public Guid? CustomerId { get; set; }

        public virtual Customer Customer { get; private set; }

        public virtual TextMessage TextMessage { get; set; }

        public TextAlert()
        {
        }
    }

    public static class TextAlertFactory
    {
        public static TextAlert CreateTextAlert(Guid? customerId, TextMessage textMessage)
        {
            var textAlert = new TextAlert();

            textAlert.GenerateNewIdentity();

            // Guid.Empty is normalized to null, so an alert created with an empty id is treated
            // like one with no customer.
            textAlert.CustomerId = customerId.HasValue && customerId.Value != Guid.Empty ? customerId : null;
            textAlert.TextMessage = textMessage;
            textAlert.CreatedDate = DateTime.Now;

            return textAlert;
        }
    }
}
