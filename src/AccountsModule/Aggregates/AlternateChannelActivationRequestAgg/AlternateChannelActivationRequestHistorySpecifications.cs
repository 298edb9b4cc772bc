/*
 * Builds query specifications for searching AlternateChannelActivationRequestHistory rows.
 * DefaultSpec matches every row. The full-text spec always limits results to a CreatedDate range,
 * then, if search text is present, adds one condition on a single customer field chosen by the
 * customerFilter code. Numeric filters are compared for equality after parsing; text filters use
 * SQL Server PATINDEX through SqlFunctions, so they only work when the specification is translated
 * to a database query, not when it is run in memory.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.SqlServer;
using Domain.Seedwork.Specification;
using System.Linq.Expressions;
using Infrastructure.Crosscutting.Framework.Utils;
using Infrastructure.Crosscutting.Framework.Extensions;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelActivationRequestAgg
{
    public static class AlternateChannelActivationRequestHistorySpecifications
	{        
        /// <summary>
        /// A TrueSpecification, so it matches every history row and adds no condition.
        /// </summary>
        public static Specification<AlternateChannelActivationRequestHistory> DefaultSpec()
        {
            return (new TrueSpecification<AlternateChannelActivationRequestHistory>());
        }

        /// <summary>
        /// customerFilter is an int cast to CustomerFilter. A value that matches no case below adds
        /// no customer condition, so the result is only the date range, not an empty result.
        /// </summary>
        public static Specification<AlternateChannelActivationRequestHistory> AlternateChannelActivationRequestFullText(DateTime startDate, DateTime endDate, string text, int customerFilter)
        {
            // endDate goes through AdjustTimeSpan before the comparison. Both bounds below are
            // inclusive (>= and <=).
            endDate = endDate.AdjustTimeSpan();

			Specification<AlternateChannelActivationRequestHistory> spec = new DirectSpecification<AlternateChannelActivationRequestHistory>(c => c.CreatedDate >= startDate && c.CreatedDate <= endDate);
            // When text is null, empty or whitespace, only the date range applies and the filter
            // code is ignored.
            if (!String.IsNullOrWhiteSpace(text))
            {
                // The lambdas below capture the variable text, not its current value, so the query
                // uses whatever text holds after this line. Reassigning text later in the method
                // would change every text condition already built.
                text = text.SanitizePatIndexInput();                
                switch ((CustomerFilter)customerFilter)
                {
                    case CustomerFilter.AccountNumber:
                        // Reduces the text to an account-number form, strips punctuation and
                        // parses it as an int. If parsing fails, for example on letters left over
                        // or a value above 2147483647, no condition is added and the search falls
                        // back to the date range alone.
                        text = text.ExtactAccountNumber();                        
                        int serialNumber = 0;
                        // On success the condition matches Customer.AccountNumber exactly, so
                        // partial numbers do not match.
                        if (int.TryParse(text.StripPunctuation(), out serialNumber))
                            spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(x => x.Customer.AccountNumber == serialNumber);                        break;
                    case CustomerFilter.MemberNumber:
                        int memberNumber = 0;
                        // Strips punctuation, keeps only the digits and requires an exact
                        // MemberNumber match. As with the account number, text that yields no
                        // parsable int adds no condition.
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out memberNumber))
                            spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(x => x.Customer.MemberNumber == memberNumber);                        break;
					case CustomerFilter.PersonalIdentificationNumber:
                        // PATINDEX returns the 1-based position of the first match of the pattern
                        // in the column, or 0 when there is none, so > 0 keeps rows where the
                        // sanitised text matched.
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case CustomerFilter.FirstName:
                        // FirstName, LastName, IdentityCardNumber and HudumaNumber are read
                        // through Customer.Individual. CompanyName and RegistrationNumber use
                        // Customer.NonIndividual.
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.FirstName) > 0);
                        break;
                    case CustomerFilter.LastName:
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.LastName) > 0);
                        break;
                    case CustomerFilter.IdentityCardNumber:
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case CustomerFilter.CompanyName:
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.Description) > 0);
                        break;
                    case CustomerFilter.RegistrationNumber:
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case CustomerFilter.AddressLine1:
                        // The address filters each map to one column of Customer.Address; note
                        // that PostCode searches PostalCode and MobileNumber searches MobileLine.
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine1) > 0);
                        break;
                    case CustomerFilter.AddressLine2:
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine2) > 0);
                        break;
                    case CustomerFilter.Street:
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Street) > 0);
                        break;
                    case CustomerFilter.PostCode:
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.Address.PostalCode) > 0);
                        break;
                    case CustomerFilter.City:
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.Address.City) > 0);
                        break;
                    case CustomerFilter.Email:
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Email) > 0);
                        break;
                    case CustomerFilter.LandLine:
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.Address.LandLine) > 0);
                        break;
                    case CustomerFilter.MobileNumber:
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.Address.MobileLine) > 0);
                        break;
                    case CustomerFilter.Reference1:
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;
                    case CustomerFilter.Reference2:
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;
                    case CustomerFilter.Reference3:
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.Reference3) > 0);
                        break;
                    case CustomerFilter.Branch:
                        // Branch, Employer, DutyStation, MembershipClass and ElectoralZone match
                        // against the Description of the related entity, not against a code or id.
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.Branch.Description) > 0);
                        break;
                    case CustomerFilter.HudumaNumber:
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.HudumaNumber) > 0);
                        break;
                    case CustomerFilter.Employer:
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.Employer.Description) > 0);
                        break;
                    case CustomerFilter.DutyStation:
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.DutyStation.Description) > 0);
                        break;
                    case CustomerFilter.MembershipClass:
                        spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.MembershipClass.Description) > 0);
                        break;
					case CustomerFilter.ElectoralZone:
						spec &= new DirectSpecification<AlternateChannelActivationRequestHistory>(c => SqlFunctions.PatIndex(text, c.Customer.ElectoralZone.Description) > 0);
						break;
                } 
            }
			// Returned without being run. The caller applies it to a query, and only at that point
			// are the date range and any customer condition translated to SQL.
			return spec;
        }
	}
}
