/*
 * Builds query specifications over InsurancePolicy whose lambdas call SqlFunctions, so text
 * matching and date arithmetic run as SQL on the database server. FullText starts from an
 * always-true specification and, when the search text is not blank, narrows it by one field chosen
 * by the filter number. Most fields are tested both on the linked registry customer and on the
 * insurance client's own copy of the data, joined by OR. ThirdPartyNotifiableQueries selects
 * recent policies that are not yet marked as notified.
 */
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsurancePolicyAgg
{
    public static class InsurancePolicySpecifications
    {
        /// <summary>
        /// Default specification for insurance policy
        /// </summary>
        /// <returns>Instance of specification</returns>
        public static Specification<InsurancePolicy> DefaultSpec()
        {
            // TrueSpecification matches every policy, so it is a neutral starting point: ANDing a
            // filter onto it gives just that filter.
            return new TrueSpecification<InsurancePolicy>();
        }

        /// <summary>
        /// Specification that applies full text filters to insurance policy.
        /// </summary>
        /// <param name="text">Filter text</param>
        /// <param name="insurancePolicyFilter">Insurance policy filter option</param>
        /// <returns>Instance of specification</returns>
        public static Specification<InsurancePolicy> FullText(string text, int insurancePolicyFilter)
        {
            // With blank text or an unmatched filter number, this value is returned unchanged and
            // the query is not filtered at all.
            Specification<InsurancePolicy> specification = DefaultSpec();

            // Null, empty and whitespace-only text skip filtering entirely; for example, "   "
            // returns every policy.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Reassigned before any lambda is built; the lambdas capture this variable, so
                // each one sends the sanitized value as the PATINDEX pattern.
                text = text.SanitizePatIndexInput();
                // The int is cast without a range check; a number that matches none of the cases
                // leaves the true specification in place.
                switch ((InsurancePolicyFilter)insurancePolicyFilter)
                {
                    case InsurancePolicyFilter.PolicyNumber:
                        // PatIndex yields the 1-based position of the first pattern match in the
                        // column, or 0 when there is none, so > 0 means the column matches. A NULL
                        // column gives NULL in SQL, which fails the test and drops the row from
                        // this branch.
                        Specification<InsurancePolicy> polnumSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.PolicyNumber) > 0);
                        specification &= polnumSpec;
                        break;
                   
                    // Checks the number held on the linked customer and the client's own number,
                    // so a policy can match on either.
                    case InsurancePolicyFilter.IdCardNumber:
                        Specification<InsurancePolicy> personalIDCardNumberSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Customer.PersonalIdentificationNumber) > 0);
                        Specification<InsurancePolicy> policyIDCardNumberSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.PersonalIdentificationNumber) > 0);
                        // The | is evaluated before &= applies, so the result is true AND
                        // (customer OR client). A client with no Customer gets NULL from the first
                        // branch in SQL but can still match through its own field.
                        specification &= personalIDCardNumberSpec | policyIDCardNumberSpec;
                        break;
                    case InsurancePolicyFilter.FirstName:
                        Specification<InsurancePolicy> personalfnameSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Customer.Individual.FirstName) > 0);
                        Specification<InsurancePolicy> policyfnameSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Individual.FirstName) > 0);
                        specification &= personalfnameSpec | policyfnameSpec;
                        break;
                    case InsurancePolicyFilter.LastName:
                        Specification<InsurancePolicy> personalLnameSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Customer.Individual.LastName) > 0);
                        Specification<InsurancePolicy> policyLnameSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Individual.LastName) > 0);
                        specification &= personalLnameSpec | policyLnameSpec;
                        break;
                    case InsurancePolicyFilter.IdentityCardNumber:
                        Specification<InsurancePolicy> pidenSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Customer.Individual.IdentityCardNumber) > 0);
                        Specification<InsurancePolicy> pidenPolSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Individual.IdentityCardNumber) > 0);
                        specification &= pidenSpec | pidenPolSpec;
                        break;
                    case InsurancePolicyFilter.CustomerDescription:
                        Specification<InsurancePolicy> csdesSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Customer.NonIndividual.Description) > 0);
                        Specification<InsurancePolicy> poldesSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.NonIndividual.Description) > 0);
                        // Plain assignment instead of &=: specification still holds the true
                        // specification here, so the outcome equals the OR of the two fields. The
                        // later cases that assign behave the same way.
                        specification = csdesSpec | poldesSpec;
                        break;
                    case InsurancePolicyFilter.RegistrationNumber:
                        Specification<InsurancePolicy> csregSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Customer.NonIndividual.RegistrationNumber) > 0);
                        Specification<InsurancePolicy> polregSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.NonIndividual.RegistrationNumber) > 0);
                        specification = csregSpec | polregSpec;
                        break;
                    case InsurancePolicyFilter.AddressLine1:
                        Specification<InsurancePolicy> csaddSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Customer.Address.AddressLine1) > 0);
                        Specification<InsurancePolicy> poladdSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Address.AddressLine1) > 0);
                        specification = csaddSpec | poladdSpec;
                        break;
                    case InsurancePolicyFilter.AddressLine2:
                        Specification<InsurancePolicy> csadd2Spec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Customer.Address.AddressLine2) > 0);
                        Specification<InsurancePolicy> poladd2Spec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Address.AddressLine2) > 0);
                        specification = csadd2Spec | poladd2Spec;
                        break;
                    case InsurancePolicyFilter.Street:
                        Specification<InsurancePolicy> csstreetSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Customer.Address.Street) > 0);
                        Specification<InsurancePolicy> polstreetSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Address.Street) > 0);
                        specification = csstreetSpec | polstreetSpec;
                        break;
                    case InsurancePolicyFilter.PostalCode:
                        Specification<InsurancePolicy> cspostalSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Customer.Address.PostalCode) > 0);
                        Specification<InsurancePolicy> polpostalSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Address.PostalCode) > 0);
                        specification = cspostalSpec | polpostalSpec;
                        break;
                    case InsurancePolicyFilter.City:
                        Specification<InsurancePolicy> cscitySpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Customer.Address.City) > 0);
                        Specification<InsurancePolicy> polcitySpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Address.City) > 0);
                        specification = cscitySpec | polcitySpec;
                        break;
                    case InsurancePolicyFilter.Email:
                        Specification<InsurancePolicy> csemailSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Customer.Address.Email) > 0);
                        Specification<InsurancePolicy> polemailSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Address.Email) > 0);
                        specification = csemailSpec | polemailSpec;
                        break;
                    case InsurancePolicyFilter.LandLine:
                        Specification<InsurancePolicy> cslandSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Customer.Address.LandLine) > 0);
                        Specification<InsurancePolicy> pollandSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Address.LandLine) > 0);
                        specification = cslandSpec | pollandSpec;
                        break;
                    case InsurancePolicyFilter.MobileLine:
                        Specification<InsurancePolicy> csmobileSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Customer.Address.MobileLine) > 0);
                        Specification<InsurancePolicy> polmobileSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Address.MobileLine) > 0);
                        specification = csmobileSpec | polmobileSpec;
                        break;
                    // Branch is tested only through the linked customer, so a policy whose client
                    // has no Customer never matches this filter.
                    case InsurancePolicyFilter.Branch:
                        specification &= new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Customer.Branch.Description) > 0);
                        break;
                    // Checks HudumaNumber on both the customer's and the client's Individual
                    // details, like the other person fields.
                    case InsurancePolicyFilter.HudumaNumber:
                        Specification<InsurancePolicy> pdnSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Customer.Individual.HudumaNumber) > 0);
                        Specification<InsurancePolicy> lasdnSpec = new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Individual.HudumaNumber) > 0);
                        specification = pdnSpec | lasdnSpec;
                        break;
                    // Like Branch, the Employer, DutyStation and ElectoralZone filters exist only
                    // on the customer side, with no fallback to the client's own data.
                    case InsurancePolicyFilter.Employer:
                        specification &= new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Customer.Employer.Description) > 0);
                        break;
                    case InsurancePolicyFilter.DutyStation:
                        specification &= new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Customer.DutyStation.Description) > 0);
                        break;
                    case InsurancePolicyFilter.ElectoralZone:
                        specification &= new DirectSpecification<InsurancePolicy>(c => SqlFunctions.PatIndex(text, c.InsuranceClient.Customer.ElectoralZone.Description) > 0);
                        break;
                }
            }
            return specification;
        }

        /// <summary>
        /// Selects policies to report: those created no more than daysCap day boundaries before the
        /// database server's current date and not yet flagged as third-party notified.
        /// </summary>
        public static Specification<InsurancePolicy> ThirdPartyNotifiableQueries(int daysCap)
        {
            // DateDiff with "DD" counts midnight crossings between CreatedDate and GETDATE(), not
            // full 24-hour periods. For example, with daysCap 7, a policy created eight calendar
            // days ago gives 8 and is excluded, while one created three days ago gives 3 and is
            // kept. A daysCap of 0 keeps only policies created today by the server's clock.
            return new DirectSpecification<InsurancePolicy>(c => (SqlFunctions.DateDiff("DD", c.CreatedDate, SqlFunctions.GetDate()) <= daysCap) && !c.IsThirdPartyNotified);
        }
    }
}
