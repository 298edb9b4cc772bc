/*
 * Builds query filters for insurance payments that Entity Framework turns into SQL Server
 * conditions. FullText starts from an always-true specification and, for non-blank text, adds one
 * pattern search chosen by a numeric filter code. Most cases test a field both through the
 * client's linked customer and on the client's own copy of it. ThirdPartyNotifiableQueries
 * separately selects recent payments whose third party has not yet been told. Nothing is queried
 * here; each method only returns an expression-based specification for the caller to apply.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsurancePaymentAgg
{
    public static class InsurancePaymentSpecifications
    {
        /// <summary>
        /// Returns a specification that every payment satisfies. It is the neutral start for
        /// FullText and is what FullText returns when no filter applies.
        /// </summary>
        public static Specification<InsurancePayment> DefaultSpec()
        {
            Specification<InsurancePayment> specification = new TrueSpecification<InsurancePayment>();
            return specification;
        }
        /// <summary>
        /// Gets its result from PatIndex tests on navigation paths that run from the payment
        /// through its policy and insurance client to the searched column. The case that runs is
        /// chosen by insurancePaymentFilter.
        /// </summary>
        public static Specification<InsurancePayment> FullText(String text, int insurancePaymentFilter)
        {
            Specification<InsurancePayment> specification = DefaultSpec();
            // Null, empty or whitespace text skips every filter, so the method returns DefaultSpec
            // and the caller gets all payments.
            if (!String.IsNullOrWhiteSpace(text))
            {
                // The same sanitized string is captured by every lambda below and sent to SQL
                // Server as the PATINDEX pattern.
                String searchString = text.SanitizePatIndexInput();
                // The integer is cast to the enum without any check, so values that name no case
                // below fall through to default.
                switch ((InsurancePaymentFilter)insurancePaymentFilter)
                {
                    case InsurancePaymentFilter.PolicyNumber:
                        // PatIndex maps to SQL Server's PATINDEX, which returns the 1-based start
                        // of the first match or 0 when there is none, so > 0 means found. If the
                        // column or the navigation leading to it is NULL, the result is NULL, and
                        // NULL > 0 is not true, so those rows drop out.
                        Specification<InsurancePayment> policyNumberSpec = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.PolicyNumber) > 0);
                        specification &= policyNumberSpec;
                        break;
                    case InsurancePaymentFilter.CustomerTaxIdentificationNumber:
                        // Each field is looked up both on the Customer linked to the insurance
                        // client and on the client itself. The | makes a payment match when either
                        // path contains the pattern, and &= then joins that pair to the all-true
                        // start.
                        Specification<InsurancePayment> customerPinSpec = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Customer.PersonalIdentificationNumber) > 0);
                        Specification<InsurancePayment> clientPinSpec = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.PersonalIdentificationNumber) > 0);
                        specification &= customerPinSpec | clientPinSpec;
                        break;
                    case InsurancePaymentFilter.CustomerFirstname:
                        Specification<InsurancePayment> customerFirstNameSpec = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Customer.Individual.FirstName) > 0);
                        Specification<InsurancePayment> clientFirstNameSpec = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Individual.FirstName) > 0);
                        specification &= customerFirstNameSpec | clientFirstNameSpec;
                        break;
                    case InsurancePaymentFilter.CustomerLastname:
                        Specification<InsurancePayment> customerLastNameSpec = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Customer.Individual.LastName) > 0);
                        Specification<InsurancePayment> clientLastNameSpec = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Individual.LastName) > 0);
                        specification &= customerLastNameSpec | clientLastNameSpec;
                        break;
                    case InsurancePaymentFilter.CustomerIdentityCardNumber:
                        Specification<InsurancePayment> customerIdentityCardNumberSpec = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Customer.Individual.IdentityCardNumber) > 0);
                        Specification<InsurancePayment> clientIdentityCardNumberSpec = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Individual.IdentityCardNumber) > 0);
                        specification &= customerIdentityCardNumberSpec | clientIdentityCardNumberSpec;
                        break;
                    case InsurancePaymentFilter.CustomerCompanyDescription:
                        Specification<InsurancePayment> customerCompanyDescriptionSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Customer.NonIndividual.Description) > 0);
                        Specification<InsurancePayment> clientCompanyDescriptionSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.NonIndividual.Description) > 0);
                        // From this case on, several cases use = instead of &=. At this point
                        // specification still holds only the all-true DefaultSpec, so assigning
                        // the OR pair selects the same rows as combining with it would.
                        specification = customerCompanyDescriptionSpecification | clientCompanyDescriptionSpecification;
                        break;
                    case InsurancePaymentFilter.CustomerCompanyRegistrationNumber:
                        Specification<InsurancePayment> customerCompanyRegNumberSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Customer.NonIndividual.RegistrationNumber) > 0);
                        Specification<InsurancePayment> clientCompanyRegNumberSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.NonIndividual.RegistrationNumber) > 0);
                        specification = customerCompanyRegNumberSpecification | clientCompanyRegNumberSpecification;
                        break;
                    case InsurancePaymentFilter.CommunicationAddressAddressLine1:
                        Specification<InsurancePayment> customerAddressLine1Specification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Customer.Address.AddressLine1) > 0);
                        Specification<InsurancePayment> clientAddressLine1Specification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Address.AddressLine1) > 0);
                        specification = customerAddressLine1Specification | clientAddressLine1Specification;
                        break;
                    case InsurancePaymentFilter.CommunicationAddressAddressLine2:
                        Specification<InsurancePayment> customerAddressLine2Specification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Customer.Address.AddressLine2) > 0);
                        Specification<InsurancePayment> clientAddressLine2Specification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Address.AddressLine2) > 0);
                        specification = customerAddressLine2Specification | clientAddressLine2Specification;
                        break;
                    case InsurancePaymentFilter.CommunicationAddressAddressLine3:
                        // Under the AddressLine3 filter value the search runs on the Street
                        // columns of the customer address and the client address.
                        Specification<InsurancePayment> customerAddressStreetSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Customer.Address.Street) > 0);
                        Specification<InsurancePayment> clientAddressStreetSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Address.Street) > 0);
                        specification = customerAddressStreetSpecification | clientAddressStreetSpecification;
                        break;
                    case InsurancePaymentFilter.CommunicationAddressPostalCode:
                        Specification<InsurancePayment> customerPostalCodeSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Customer.Address.PostalCode) > 0);
                        Specification<InsurancePayment> clientPostalCodeSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Address.PostalCode) > 0);
                        specification = customerPostalCodeSpecification | clientPostalCodeSpecification;
                        break;
                    case InsurancePaymentFilter.CommunicationAddressCity:
                        Specification<InsurancePayment> customerCitySpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Customer.Address.City) > 0);
                        Specification<InsurancePayment> clientCitySpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Address.City) > 0);
                        specification = customerCitySpecification | clientCitySpecification;
                        break;
                    case InsurancePaymentFilter.CommunicationAddressEmail:
                        Specification<InsurancePayment> customerEmailSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Customer.Address.Email) > 0);
                        Specification<InsurancePayment> clientEmailSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Address.Email) > 0);
                        specification = customerEmailSpecification | clientEmailSpecification;
                        break;
                    case InsurancePaymentFilter.CommunicationAddressLandLine:
                        Specification<InsurancePayment> customerLandLineSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Customer.Address.LandLine) > 0);
                        Specification<InsurancePayment> clientLandLineSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Address.LandLine) > 0);
                        specification = customerLandLineSpecification | clientLandLineSpecification;
                        break;
                    case InsurancePaymentFilter.CommunicationAddressMobileLine:
                        Specification<InsurancePayment> customerMobileLineSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Customer.Address.MobileLine) > 0);
                        Specification<InsurancePayment> clientMobileLineSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Address.MobileLine) > 0);
                        specification = customerMobileLineSpecification | clientMobileLineSpecification;
                        break;
                    case InsurancePaymentFilter.CustomerBranchDescription:
                        // Branch is reached only through the linked Customer, with no client-level
                        // alternative. A payment whose client has no Customer therefore cannot
                        // match. The employer, duty station and electoral zone cases below follow
                        // the same single-path form.
                        Specification<InsurancePayment> branchDescriptionSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Customer.Branch.Description) > 0);
                        specification &= branchDescriptionSpecification;
                        break;
                    case InsurancePaymentFilter.CustomerHudumaNumber:
                        // The Huduma number is read from the Individual records, both the
                        // customer's and the client's, like the first-name, last-name and
                        // identity-card cases above.
                        Specification<InsurancePayment> customerHudumaNumberSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Customer.Individual.HudumaNumber) > 0);
                        Specification<InsurancePayment> clientHudumaNumberSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Individual.HudumaNumber) > 0);
                        specification = customerHudumaNumberSpecification | clientHudumaNumberSpecification;
                        break;
                    case InsurancePaymentFilter.CustomerEmployerDescription:
                        Specification<InsurancePayment> employerDescriptionSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Customer.Employer.Description) > 0);
                        specification &= employerDescriptionSpecification;
                        break;
                    case InsurancePaymentFilter.CustomerDutyStationDescription:
                        Specification<InsurancePayment> dutyStationDescriptionSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Customer.DutyStation.Description) > 0);
                        specification &= dutyStationDescriptionSpecification;
                        break;
                    case InsurancePaymentFilter.CustomerElectoralZoneDescription:
                        Specification<InsurancePayment> electoralZoneDescriptionSpecification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.PatIndex(searchString, c.InsurancePolicy.InsuranceClient.Customer.ElectoralZone.Description) > 0);
                        specification &= electoralZoneDescriptionSpecification;
                        break;
                    // Reached for enum members not listed above and for integers outside the enum.
                    // Both leave the specification all-true, so text paired with an unhandled
                    // filter code returns every payment.
                    default:
                        break;
                }
            }

            // Only one case can run per call, so the result is either the all-true start or a
            // search on a single field. It never searches several fields at once.
            return specification;
        }
        /// <summary>
        /// Selects payments not yet marked as notified to the third party whose creation date lies
        /// within daysCap calendar days of the database server's current date.
        /// </summary>
        public static Specification<InsurancePayment> ThirdPartyNotifiableQueries(int daysCap)
        {
            // DateDiff with "DD" counts midnight boundaries crossed, not elapsed 24-hour spans. A
            // payment created at 23:50 and checked at 00:10 the next day gives 1. With daysCap 0,
            // only payments created on the server's current date qualify. A CreatedDate later than
            // GetDate gives a negative difference, which also passes. GetDate reads the SQL Server
            // clock, not the application's.
            Specification<InsurancePayment> specification = new DirectSpecification<InsurancePayment>(c => SqlFunctions.DateDiff("DD", c.CreatedDate, SqlFunctions.GetDate()) <= daysCap && !c.IsThirdPartyNotified);
            return specification;
        }
    }
}
