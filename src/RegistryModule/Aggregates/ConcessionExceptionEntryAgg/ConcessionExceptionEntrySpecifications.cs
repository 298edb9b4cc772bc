/*
 * Builds query specifications for concession exception entries, which link a customer to a
 * concession exception. Every method filters by exact ids, and the search method then adds at most
 * one customer condition chosen by a filter code. Most of those conditions call
 * SqlFunctions.PatIndex, which Entity Framework turns into SQL Server PATINDEX. The specifications
 * are therefore meant for database queries and cannot be evaluated on objects in memory.
 */
using Domain.Seedwork.Specification;
using System;
using System.Data.Entity.SqlServer;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.ConcessionExceptionEntryAgg
{
    /// <summary>
    /// Specification class must be in the same namespace as the entity class is located
    /// </summary>
    public static class ConcessionExceptionEntrySpecifications
    {
        public static Specification<ConcessionExceptionEntry> DefaultSpec()
        {
            Specification<ConcessionExceptionEntry> specification = new TrueSpecification<ConcessionExceptionEntry>();
            return specification;
        }

        /// <summary>
        /// The concession exception id is always applied, even when text is blank. The text and
        /// customerFilter only narrow the entries within that one exception, and a filter code
        /// outside the enum's named cases adds nothing.
        /// </summary>
        public static Specification<ConcessionExceptionEntry> ConcessionExceptionEntryWithConcessionExceptionId(Guid concessionExceptionId, string text, int customerFilter)
        {
            Specification<ConcessionExceptionEntry> spec = new DirectSpecification<ConcessionExceptionEntry>(c => c.ConcessionExceptionId == concessionExceptionId);
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Text is sanitised once before the switch because every pattern-based branch
                // passes it to PATINDEX as the search pattern; the member number branch also
                // strips punctuation from the sanitised text.
                text = text.SanitizePatIndexInput();
                 switch ((CustomerFilter)customerFilter)
                 {
                     // Member number is the one exact comparison. Text that does not parse as an
                     // int after stripping adds no condition, so the call returns every entry of
                     // the exception instead of none.
                     case CustomerFilter.MemberNumber:
                         int memberNumber; 
                         if (int.TryParse(text.StripPunctuation(), out memberNumber))  spec &= new DirectSpecification<ConcessionExceptionEntry>(x => x.Customer.MemberNumber == memberNumber);
                         break;
                     case CustomerFilter.PIN:
                         // PATINDEX returns the 1-based position of the first match of the
                         // pattern, or 0 when it is absent, so > 0 means the pattern was found.
                         // For example, a pattern that occurs at the start of the value gives 1
                         // and the entry is kept.
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.PersonalIdentificationNumber) > 0);
                         break;
                     case CustomerFilter.FirstName:
                         // Name and identity card searches go through the Individual navigation.
                         // When that value is NULL in SQL, PATINDEX yields NULL and the comparison
                         // is not true, so the entry is dropped rather than matched.
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.FirstName) > 0);
                         break;
                     case CustomerFilter.LastName:
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.LastName) > 0);
                         break;
                     case CustomerFilter.IdNumber:
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.IdentityCardNumber) > 0);
                         break;
                     case CustomerFilter.CompanyName:
                         // Company name and registration number search the NonIndividual fields,
                         // so they find only customers whose NonIndividual values are set.
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.Description) > 0);
                         break;
                     case CustomerFilter.RegNumber:
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.RegistrationNumber) > 0);
                         break;
                     case CustomerFilter.LineOne:
                         // Each address case tests exactly one Address column and no case searches
                         // several at once, so a value held in AddressLine2 is not found by the
                         // LineOne filter.
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine1) > 0);
                         break;
                     case CustomerFilter.LineTwo:
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine2) > 0);
                         break;
                     case CustomerFilter.Street:
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Street) > 0);
                         break;
                     case CustomerFilter.PostalCode:
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Address.PostalCode) > 0);
                         break;
                     case CustomerFilter.City:
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Address.City) > 0);
                         break;
                     case CustomerFilter.Email:
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Email) > 0);
                         break;
                     case CustomerFilter.LandLine:
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Address.LandLine) > 0);
                         break;
                     case CustomerFilter.MobilePhone:
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Address.MobileLine) > 0);
                         break;
                     case CustomerFilter.MaturityInstructionReference1:
                         // The three maturity instruction reference filters map to
                         // Customer.Reference1, Reference2 and Reference3 respectively.
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                         break;
                     case CustomerFilter.MaturityInstructionReference2:
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                         break;
                     case CustomerFilter.MaturityInstructionReference3:
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Reference3) > 0);
                         break;
                     case CustomerFilter.Branch:
                         // Branch, employer, duty station and electoral zone searches match
                         // against the related entity's Description, not its id.
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Branch.Description) > 0);
                         break;
                     case CustomerFilter.HudumaNumber:
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.HudumaNumber) > 0);
                         break;
                     case CustomerFilter.Employer:
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Employer.Description) > 0);
                         break;
                     case CustomerFilter.DutyStation:
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.DutyStation.Description) > 0);
                         break;
                     case CustomerFilter.ElectoralZone:
                         spec &= new DirectSpecification<ConcessionExceptionEntry>(c => SqlFunctions.PatIndex(text, c.Customer.ElectoralZone.Description) > 0);
                         break;
                     default:
                         break;
                 }
            }

            return spec; 
        }

        /// <summary>
        /// Exact match on both ids, giving the entry for one customer in one concession exception
        /// if it exists.
        /// </summary>
        public static Specification<ConcessionExceptionEntry> ConcessionExceptionEntryWithCustomerIdAndConcessionExceptionId(Guid customerId, Guid concessionExceptionId)
        {
            Specification<ConcessionExceptionEntry> spec = new DirectSpecification<ConcessionExceptionEntry>(c => c.CustomerId == customerId && c.ConcessionExceptionId == concessionExceptionId);
            return spec;
        }

        public static Specification<ConcessionExceptionEntry> ConcessionExceptionEntryWithCustomerIdAndCreditTypeId(Guid customerId, Guid creditTypeId)
        {
            // Selects the customer's entries whose concession exception is for the given credit
            // type and is not locked. Entries under a locked exception are left out even when both
            // ids match.
            Specification<ConcessionExceptionEntry> spec = new DirectSpecification<ConcessionExceptionEntry>(c => c.CustomerId == customerId && c.ConcessionException.CreditTypeId == creditTypeId && !c.ConcessionException.IsLocked);
            return spec;
        }

        public static Specification<ConcessionExceptionEntry> ConcessionExceptionEntryWithCustomerId(Guid customerId)
        {
            // All entries for the customer across every concession exception, locked or not.
            Specification<ConcessionExceptionEntry> spec = new DirectSpecification<ConcessionExceptionEntry>(c => c.CustomerId == customerId);
            return spec;
        }

    }
}
