/*
 * Builds query specifications for MicroCreditOfficer that combine with &=. They cover a match-all
 * default, an exact match on employee id and a search whose target field is picked by an
 * EmployeeFilter code. The search predicates call SqlFunctions.PatIndex, which Entity Framework
 * translates to SQL Server PATINDEX. Those predicates can only run as part of a LINQ to Entities
 * query, not in memory. The search reaches through the officer's Employee to the linked Customer,
 * Individual and Address, so a missing link yields a null column and the row is not matched.
 */
using System;
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.MicroCreditModule.Aggregates.MicroCreditOfficerAgg
{
    /// <summary>
    /// MicroCreditOfficer Specifications
    /// </summary>
    public static class MicroCreditOfficerSpecifications
    {
        #region General Specifications

        /// <summary>
        /// Matches every officer and seeds the search below, so further criteria are ANDed onto an
        /// always-true start.
        /// </summary>
        public static Specification<MicroCreditOfficer> DefaultSpec()
        {
            return new TrueSpecification<MicroCreditOfficer>();
        }

        #endregion

        #region Specifications for client code queries

        /// <summary>
        /// Compares EmployeeId for equality; an empty Guid only matches officers stored with an
        /// empty id.
        /// </summary>
        public static ISpecification<MicroCreditOfficer> MicroCreditOfficerWithEmployeeId(Guid employeeId)
        {
            return new DirectSpecification<MicroCreditOfficer>(x => x.EmployeeId == employeeId);
        }

        #endregion

        #region Extended Specifications

        /// <summary>
        /// Empty or whitespace text returns the match-all spec unchanged, and an employeeFilter
        /// value not listed in the switch also leaves it unfiltered.
        /// </summary>
        public static Specification<MicroCreditOfficer> MicroCreditOfficerFullText(string text, int employeeFilter)
        {
            var spec = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text))
            {
                // The sanitized text becomes the PATINDEX pattern, and the lambdas below capture
                // this reassigned value, not the raw input.
                text = text.SanitizePatIndexInput();

                switch ((EmployeeFilter)employeeFilter)
                {
                    case EmployeeFilter.MemberNumber:
                        // The text is first cleaned of punctuation and reduced by ExtractNumbers.
                        // If the result parses as an int, such as "0042" giving 42, the member
                        // number is matched exactly. An empty result or digits beyond int range
                        // fail TryParse and fall back to a pattern search on Reference2.
                        var memberNumber = 0;
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out memberNumber))
                            spec &= new DirectSpecification<MicroCreditOfficer>(x => x.Employee.Customer.MemberNumber == memberNumber);
                        else
                            spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference2) > 0);
                        break;

                    // Same scheme as the member number: a parsable number matches AccountNumber
                    // exactly, and anything else is pattern-searched in Reference1.
                    case EmployeeFilter.AccountNumber:
                        var accountNumber = 0;
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out accountNumber))
                            spec &= new DirectSpecification<MicroCreditOfficer>(x => x.Employee.Customer.AccountNumber == accountNumber);
                        else
                            spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference1) > 0);
                        break;

                    // PATINDEX returns the 1-based start of the first match or 0 when there is
                    // none, so "> 0" keeps matching rows. A NULL column gives NULL, and the row is
                    // excluded. Whether a partial value matches depends on the wildcards in the
                    // sanitized pattern.
                    case EmployeeFilter.PersonalFileNumber:
                        spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.PersonalFileNumber) > 0);
                        break;

                    case EmployeeFilter.PersonalIdentificationNumber:
                        spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.PersonalIdentificationNumber) > 0);
                        break;

                    // Name and identity-card searches go through Customer.Individual, so customers
                    // without that record do not match.
                    case EmployeeFilter.FirstName:
                        spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.FirstName) > 0);
                        break;

                    case EmployeeFilter.LastName:
                        spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.LastName) > 0);
                        break;

                    case EmployeeFilter.IdentityCardNumber:
                        spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    // Each address filter targets one column of the customer's Address.
                    case EmployeeFilter.AddressLine:
                        spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.AddressLine1) > 0);
                        break;
                    case EmployeeFilter.AddressLine2:
                        spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.AddressLine2) > 0);
                        break;
                    case EmployeeFilter.AddressStreet:
                        spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.Street) > 0);
                        break;
                    case EmployeeFilter.AddressPostalCode:
                        spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.PostalCode) > 0);
                        break;
                    case EmployeeFilter.AddressCity:
                        spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.City) > 0);
                        break;
                    case EmployeeFilter.AddressEmail:
                        spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.Email) > 0);
                        break;
                    case EmployeeFilter.AddressLandLine:
                        spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.LandLine) > 0);
                        break;
                    case EmployeeFilter.AddressMobileLine:
                        spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.MobileLine) > 0);
                        break;
                    // Unlike AccountNumber and MemberNumber, these two skip the numeric parse and
                    // always pattern-search the reference text.
                    case EmployeeFilter.AccountNumber2:
                        spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference1) > 0);
                        break;
                    case EmployeeFilter.MemberNumber2:
                        spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference2) > 0);
                        break;
                    case EmployeeFilter.Reference3:
                        spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference3) > 0);
                        break;
                    // The two fund-number filters read columns on Employee itself rather than on
                    // its customer.
                    case EmployeeFilter.NSSFNumber:
                        spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.NationalSocialSecurityFundNumber) > 0);
                        break;
                    case EmployeeFilter.NHIFNumber:
                        spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Employee.NationalHospitalInsuranceFundNumber) > 0);
                        break;
                    // Remarks is searched on the officer record, not on the employee or customer.
                    case EmployeeFilter.Remarks:
                        spec &= new DirectSpecification<MicroCreditOfficer>(c => SqlFunctions.PatIndex(text, c.Remarks) > 0);
                        break;
                }
            }

            return spec;
        }

        #endregion
    }
}
