/*
 * Holds a support ticket raised by a relationship manager and optionally assigned to another. It
 * carries byte-coded category, mode, status, priority and reference type, along with text and
 * resolution fields. TicketFactory fills it, and TicketSpecifications filters on CreatedDate,
 * Status, Category, the two managers' names and ReferenceNumber.
 */
using Domain.MainBoundedContext.MessagingModule.Aggregates.RelationshipManagerAgg;
using Domain.Seedwork;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Linq.Expressions;
using Infrastructure.Crosscutting.Framework.Extensions;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.TicketAgg
{
    /// <summary>
    /// Class that represents the unique Ticket aggregate root
    /// </summary>
    public class Ticket : Entity
    {
        public Guid RelationshipManagerId { get; set; }
        public virtual RelationshipManager RelationshipManager { get; private set; }
        /// <summary>
        /// Null means unassigned, because TicketFactory turns a Guid.Empty argument into null here
        /// and in ReferenceId.
        /// </summary>
        public Guid? AssignedToId { get; set; }
        public virtual RelationshipManager AssignedTo { get; private set; }
        public Guid? ReferenceId { get; set; }
        public byte Category { get; set; }
        public byte Mode { get; set; }
        public byte Status { get; set; }
        public byte Priority { get; set; }
        public byte ReferenceType { get; set; }
        /// <summary>
        /// TicketFactory leaves this and the Resolved fields unset, and the text search in
        /// TicketSpecifications matches it when the text parses as a number.
        /// </summary>
        public int ReferenceNumber { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Resolution { get; set; }        
        public string SecondaryDescription { get; set; }
        public string ResolvedBy { get; set; }
        public DateTime? ResolvedDate { get; set; }
        
    }
}
