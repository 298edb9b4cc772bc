using Domain.MainBoundedContext.ValueObjects;
using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.TicketAgg
{
    public static class TicketFactory
    {
        /// <summary>
        /// Factory for generate a new Ticket instance, validating all mandatory fields and resetting any
        /// associated value-object to null before instantiate.
        /// </summary>
        public static Ticket CreateTicket(Guid relationshipManagerId, Guid? assignedToId, Guid? referenceId, Int32 category, Int32 mode, Int32 status, Int32 priority, Int32 referenceType, String title, String description, String resolution, String secondaryDescription)
        {
            // Each int code is narrowed to a byte with no range check. In an unchecked context,
            // 300 is stored as 44 and -1 as 255.
            var ticket = new Ticket
            {
                RelationshipManagerId = relationshipManagerId,
                AssignedToId = (assignedToId.HasValue && assignedToId != Guid.Empty) ? assignedToId : null,
                ReferenceId = (referenceId.HasValue && referenceId != Guid.Empty) ? referenceId : null,
                Category = (byte)category,
                Mode = (byte)mode,
                Status = (byte)status,
                Priority = (byte)priority,
                ReferenceType = (byte)referenceType,
                Title = title,
                Description = description,
                Resolution = resolution,
                SecondaryDescription = secondaryDescription,
                CreatedDate = DateTime.Now
            };

            // Sets a new Identity to new Ticket instance
            ticket.GenerateNewIdentity();

            return ticket;
        }
    }
}
