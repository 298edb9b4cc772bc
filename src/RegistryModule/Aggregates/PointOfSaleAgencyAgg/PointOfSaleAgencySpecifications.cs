/*
 * Builds PointOfSaleAgency query specifications: a default that matches everything, a filter by
 * owning customer, and a free-text search whose target column is picked by a
 * PointOfSaleAgencyFilter value. Every branch except the member-number one uses Entity Framework's
 * SqlFunctions.PatIndex, which works only when the expression is translated to a SQL Server query;
 * called directly in .NET code it throws NotSupportedException. The member-number branch instead
 * parses the text to an int and compares for equality.
 */
using System;
using System.Data.Entity.SqlServer;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.PointOfSaleAgencyAgg
{
    public static class PointOfSaleAgencySpecifications
    {
        public static Specification<PointOfSaleAgency> DefaultSpec()
        {
            return new TrueSpecification<PointOfSaleAgency>();
        }

        /// <summary>
        /// Specification by customerId
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public static ISpecification<PointOfSaleAgency> WithCustomerId(Guid customerId)
        {
            // Compares CustomerId exactly; Guid.Empty is not treated as "no filter".
            return new DirectSpecification<PointOfSaleAgency>(x => x.CustomerId == customerId);
        }

        /// <summary>
        /// Full text
        /// </summary>
        /// <returns></returns>
        public static Specification<PointOfSaleAgency> FullText(string text, int pointOfSaleAgencyFilter)
        {
            // Starts from the match-all spec, so blank text, an unparseable member number, or a
            // filter value with no matching case returns every agency.
            var spec = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text))
            {
                // text is reassigned before any lambda below captures it, so every branch's
                // expression uses the sanitized value, not the caller's input.
                text = text.SanitizePatIndexInput();
                // The int is cast to the enum without a range check; a value with no case here
                // falls through the switch and adds no condition.
                switch ((PointOfSaleAgencyFilter) pointOfSaleAgencyFilter)
                {
                    case PointOfSaleAgencyFilter.AssignedMemberNumber:
                        var memberNumber = 0;
                        // The member number is parsed after sanitizing and stripping punctuation;
                        // if what remains is not a valid int, for example "abc" or a value beyond
                        // int range such as "99999999999", the break leaves spec unfiltered
                        // instead of failing.
                        if (!int.TryParse(text.StripPunctuation(), out memberNumber))
                        {
                            break;
                        }
                        // memberNumber is captured by the lambda, so this is an exact equality on
                        // Customer.MemberNumber, not a pattern match.
                        spec &= new DirectSpecification<PointOfSaleAgency>(x => x.Customer.MemberNumber == memberNumber);
                        break;
                    case PointOfSaleAgencyFilter.AgencyName:
                        // PATINDEX returns the 1-based start of the first match, or 0 when there
                        // is none, so > 0 means found, and a NULL column yields NULL, which drops
                        // the row. The text is the pattern: SQL wildcards left in it take effect,
                        // and unless it is wrapped in % it matches only a value that fits it
                        // entirely.
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Description) > 0);
                        break;
                    case PointOfSaleAgencyFilter.CommercialActivity:
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.CommercialActivity) > 0);
                        break;
                    case PointOfSaleAgencyFilter.PersonalIdentificationNumber:
                        // From here the columns are reached through navigation properties; in the
                        // translated query a missing Customer, Individual or other related row
                        // leaves the column NULL, so that agency cannot match.
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case PointOfSaleAgencyFilter.FirstName:
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.FirstName) > 0);
                        break;
                    case PointOfSaleAgencyFilter.LastName:
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.LastName) > 0);
                        break;
                    case PointOfSaleAgencyFilter.IdentityNumber:
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case PointOfSaleAgencyFilter.HudumaNumber:
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.HudumaNumber) > 0);
                        break;
                    // This case searches Customer.NonIndividual.Description, so only agencies
                    // whose customer has a NonIndividual record can match.
                    case PointOfSaleAgencyFilter.IndividualDescription:
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.Description) > 0);
                        break;
                    case PointOfSaleAgencyFilter.Registration:
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case PointOfSaleAgencyFilter.AddressLine1:
                        // The address cases differ only in which Customer.Address column is
                        // searched; each case adds one condition, so exactly one column is tested
                        // per call.
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine1) > 0);
                        break;
                    case PointOfSaleAgencyFilter.AddressLine2:
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine2) > 0);
                        break;
                    case PointOfSaleAgencyFilter.Street:
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Street) > 0);
                        break;
                    case PointOfSaleAgencyFilter.PostalCode:
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.Address.PostalCode) > 0);
                        break;
                    case PointOfSaleAgencyFilter.City:
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.Address.City) > 0);
                        break;
                    case PointOfSaleAgencyFilter.Email:
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Email) > 0);
                        break;
                    case PointOfSaleAgencyFilter.LandLine:
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.Address.LandLine) > 0);
                        break;
                    case PointOfSaleAgencyFilter.MobileLine:
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.Address.MobileLine) > 0);
                        break;
                    case PointOfSaleAgencyFilter.Reference1:
                        // Reference1 to Reference3 are searched independently, so text found only
                        // in Reference2 is missed under the Reference1 filter.
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;
                    case PointOfSaleAgencyFilter.Reference2:
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;
                    case PointOfSaleAgencyFilter.Reference3:
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.Reference3) > 0);
                        break;
                    case PointOfSaleAgencyFilter.EmployerDescription:
                        // The last three cases search the Description of the customer's Employer,
                        // DutyStation and Branch; a customer without that related record does not
                        // match.
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.Employer.Description) > 0);
                        break;
                    case PointOfSaleAgencyFilter.DutyStationDescription:
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.DutyStation.Description) > 0);
                        break;
                    case PointOfSaleAgencyFilter.BranchDescription:
                        spec &= new DirectSpecification<PointOfSaleAgency>(c => SqlFunctions.PatIndex(text, c.Customer.Branch.Description) > 0);
                        break;
                }
            }
            return spec;
        }
    }
}
