using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using System.Linq.Expressions;
using System.Linq;
using System;
using Infrastructure.Crosscutting.Framework.Extensions;
using System.Globalization;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.TicketAgg
{
    /// <summary>
    /// Specifications for Ticket aggregate
    /// </summary>
    public static class TicketSpecifications
    {
        /// <summary>
        /// default specification by example.
        /// </summary>
        /// <returns>the specification object created.</returns>
        public static Specification<Ticket> DefaultSpec()
        {
            // Matches every ticket.
            return new TrueSpecification<Ticket>();
        }

        /// <summary>
        /// Category, status and the created-date range always apply. Text that is not blank narrows
        /// the result further.
        /// </summary>
        public static Specification<Ticket> TicketWithCategoryAndStatus(Int32 category, Int32 status, DateTime startDate, DateTime endDate, String text)
        {
            // endDate is adjusted before it becomes the inclusive upper bound. startDate is used
            // as given.
            endDate = endDate.AdjustTimeSpan();

            // Status and Category are bytes, so a status or category outside 0–255 matches no
            // ticket.
            Specification<Ticket> spec = new DirectSpecification<Ticket>(x => x.CreatedDate >= startDate &&  x.CreatedDate <= endDate && x.Status == status && x.Category == category);
            // Null, empty or whitespace-only text adds no text filter.
            if(!String.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<Ticket> matchRelationshipManagerFirstName = new DirectSpecification<Ticket>(c => c.RelationshipManager.Employee.Customer.Individual.FirstName.Contains(text));
                DirectSpecification<Ticket> matchRelationshipManagerLastName = new DirectSpecification<Ticket>(c => c.RelationshipManager.Employee.Customer.Individual.LastName.Contains(text));

                DirectSpecification<Ticket> matchAssignedToFirstName = new DirectSpecification<Ticket>(c => c.AssignedTo.Employee.Customer.Individual.FirstName.Contains(text));
                DirectSpecification<Ticket> matchAssignedToLastName = new DirectSpecification<Ticket>(c => c.AssignedTo.Employee.Customer.Individual.LastName.Contains(text));
                
                // Text matches as a substring of the first or last name of the raising or the
                // assigned relationship manager, or, when it parses as a number, the reference
                // number. The alternatives are ORed together, then ANDed with the base filter.
                var matchText = matchRelationshipManagerFirstName | matchRelationshipManagerLastName 
                    | matchAssignedToFirstName | matchAssignedToLastName;
                
                Int32 referenceNumber = 0 ;
                if (Int32.TryParse(text.StripPunctuation(), NumberStyles.Any, CultureInfo.CurrentCulture, out referenceNumber))
                {
                    matchText |= new DirectSpecification<Ticket>(x => x.ReferenceNumber == referenceNumber);
                }
                spec &= matchText;
            }  
            return spec;
        }
    }
}
