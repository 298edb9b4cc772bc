/*
 * Builds query predicates over LoanRequestGuarantor. Simple exact-match filters select by serial
 * number, by customer and status, by loan request, or by loan request and customer together. A
 * search filter keeps one loan request's guarantors and then narrows them by a single customer
 * field chosen through CustomerFilter. Most search branches call SqlFunctions.PatIndex, which
 * Entity Framework translates to SQL Server's PATINDEX; such a spec only works inside an Entity
 * Framework query, not when evaluated in memory.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRequestGuarantorAgg
{
    public static class LoanRequestGuarantorSpecifications
    {
        /// <summary>
        /// Always-true spec, used as the neutral starting point for combinations.
        /// </summary>
        public static Specification<LoanRequestGuarantor> DefaultSpec()
        {
            Specification<LoanRequestGuarantor> specification = new TrueSpecification<LoanRequestGuarantor>();
            return specification;
        }

        /// <summary>
        /// Matches SerialNumber alone across all loan requests, so it can return guarantors
        /// belonging to several requests.
        /// </summary>
        public static Specification<LoanRequestGuarantor> LoanRequestGuarantorWithSerialNumber(int serialNumber)
        {
            return new DirectSpecification<LoanRequestGuarantor>(c => c.SerialNumber == serialNumber);
        }

        /// <summary>
        /// The int status is compared with the byte Status after widening, so a status below 0 or
        /// above 255 matches nothing.
        /// </summary>
        public static Specification<LoanRequestGuarantor> LoanRequestGuarantorWithCustomerId(Guid customerId, int status)
        {
            return new DirectSpecification<LoanRequestGuarantor>(c => c.CustomerId == customerId && c.Status == status);
        }

        /// <summary>
        /// Exact match on the loan request id; the overload with text and customerFilter builds on
        /// this same test.
        /// </summary>
        public static Specification<LoanRequestGuarantor> LoanRequestGuarantorWithLoanRequestId(Guid loanRequestId)
        {
            return new DirectSpecification<LoanRequestGuarantor>(c => c.LoanRequestId == loanRequestId);
        }

        public static Specification<LoanRequestGuarantor> LoanRequestGuarantorWithLoanRequestIdAndCustomerId(Guid loanRequestId, Guid customerId)
        {
            // Both ids must match, so only the rows of that one customer on that one request are
            // returned.
            return new DirectSpecification<LoanRequestGuarantor>(c => c.LoanRequestId == loanRequestId && c.CustomerId == customerId);
        }

        /// <summary>
        /// Starts from the loan request filter and ANDs at most one customer field test when the
        /// text is not blank. customerFilter is cast to CustomerFilter, and a value with no
        /// matching case reaches default and leaves only the loan request filter.
        /// </summary>
        public static Specification<LoanRequestGuarantor> LoanRequestGuarantorWithLoanRequestId(Guid loanRequestId, string text, int customerFilter)
        {
            Specification<LoanRequestGuarantor> specification = new DirectSpecification<LoanRequestGuarantor>(c => c.LoanRequestId == loanRequestId);

            // Blank text skips all narrowing, so every guarantor of the request is returned.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The text is passed through SanitizePatIndexInput before any branch uses it,
                // including the member number branch.
                text = text.SanitizePatIndexInput();

                switch ((CustomerFilter)customerFilter)
                {
                    case CustomerFilter.MemberNumber:
                        // The text, with punctuation stripped, must parse as an int. If it does
                        // not, no member number test is added, and the search silently widens to
                        // all guarantors of the request.
                        int number = 0;
                        if (int.TryParse(text.StripPunctuation(), out number))
                        {
                            specification &= new DirectSpecification<LoanRequestGuarantor>(x => x.Customer.MemberNumber == number);
                        }
                        break;
                    case CustomerFilter.PersonalIdentificationNumber:
                        // PATINDEX returns the 1-based position of the pattern in the column, or 0
                        // when the pattern is absent, so > 0 means a match. Without % wildcards
                        // the pattern must match the whole value. A NULL column yields NULL, which
                        // fails the comparison, so customers with no value here are never matched.
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case CustomerFilter.IndividualFirstName:
                        // These three filters read the customer's Individual record; customers
                        // without one have no value to match and are left out.
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.FirstName) > 0);
                        break;
                    case CustomerFilter.IndividualLastName:
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.LastName) > 0);
                        break;
                    case CustomerFilter.IndividualIdentityCardNumber:
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case CustomerFilter.IndividualHudumaNumber:
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.HudumaNumber) > 0);
                        break;
                    case CustomerFilter.NonIndividualDescription:
                        // NonIndividual fields follow the same rule: customers without that record
                        // are not matched.
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.Description) > 0);
                        break;
                    case CustomerFilter.NonIndividualRegistrationNumber:
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case CustomerFilter.AddressLine1:
                        // Address fields are searched one column at a time. The city column is
                        // reached through the PostalCodeCity filter value.
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine1) > 0);
                        break;
                    case CustomerFilter.AddressLine2:
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine2) > 0);
                        break;
                    case CustomerFilter.Street:
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Street) > 0);
                        break;
                    case CustomerFilter.PostalCode:
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.Address.PostalCode) > 0);
                        break;
                    case CustomerFilter.PostalCodeCity:
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.Address.City) > 0);
                        break;
                    case CustomerFilter.EmailAddress:
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Email) > 0);
                        break;
                    case CustomerFilter.LandLine:
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.Address.LandLine) > 0);
                        break;
                    case CustomerFilter.MobileLine:
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.Address.MobileLine) > 0);
                        break;
                    case CustomerFilter.Reference1:
                        // The three reference fields each have their own filter value and are
                        // never searched together.
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;
                    case CustomerFilter.Reference2:
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;
                    case CustomerFilter.Reference3:
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.Reference3) > 0);
                        break;
                    case CustomerFilter.BranchDescription:
                        // These four filters search the Description of the customer's linked
                        // branch, employer, duty station or electoral zone.
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.Branch.Description) > 0);
                        break;
                    case CustomerFilter.EmployerDescription:
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.Employer.Description) > 0);
                        break;
                    case CustomerFilter.DutyStationDescription:
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.DutyStation.Description) > 0);
                        break;
                    case CustomerFilter.ElectoralZoneDescription:
                        specification &= new DirectSpecification<LoanRequestGuarantor>(c => SqlFunctions.PatIndex(text, c.Customer.ElectoralZone.Description) > 0);
                        break;
                    // Filter values with no case add nothing to the loan request filter.
                    default:
                        break;
                }
            }

            return specification;
        }
    }
}
