/*
 * Builds query filters over InsuranceClient records as expression-based specifications, which
 * callers combine and then pass to a query. Fixed lookups match a client by Id, customer, identity
 * card number or registration number. InsuranceClientFullText starts from a client-type filter
 * and, when search text is given, adds one column match chosen by a filter code.
 * ThirdPartyNotifiableQueries selects recent clients that have not yet been notified. The
 * full-text and notification filters call SqlFunctions, so they work only when Entity Framework
 * translates them to SQL Server queries, and cannot be evaluated against objects in memory.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using Infrastructure.Crosscutting.Framework.Extensions;
using System.Data.Entity.SqlServer;

namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceClientAgg
{
    public static class InsuranceClientSpecifications
    {
        /// <summary>
        /// Matches every client, so it can serve as a neutral starting point before further
        /// conditions are combined onto it.
        /// </summary>
        public static Specification<InsuranceClient> DefaultSpec()
        {
            Specification<InsuranceClient> specification = new TrueSpecification<InsuranceClient>();

            return specification;
        }
        /// <summary>
        /// Compares against the client's own Id, unlike CustomerId below, which filters on the
        /// linked customer key.
        /// </summary>
        public static Specification<InsuranceClient> InsuranceClientId(Guid insuranceClientId)
        {
            Specification<InsuranceClient> specification = new DirectSpecification<InsuranceClient>(x => x.Id == insuranceClientId);

            return specification;
        }

        public static Specification<InsuranceClient> CustomerId(Guid customerId)
        {
            Specification<InsuranceClient> specification = new DirectSpecification<InsuranceClient>(x => x.CustomerId == customerId);

            return specification;
        }

        /// <summary>
        /// Returns clients of the given type, narrowed by one search condition when text is
        /// present. Both codes arrive as int and are cast to InsuranceClientType and
        /// InsuranceClientFilter. An unknown type, or a filter code with no case for that type,
        /// adds nothing, so the result is then just the type match. For example, type Individual
        /// with filter City and text "Nai" keeps individual clients whose Customer.Address.City
        /// gives a PATINDEX hit for the sanitized text.
        /// </summary>
        public static Specification<InsuranceClient> InsuranceClientFullText(string text, int type, int insuranceClientFilter)
        {
            // The type filter is applied even when the text is empty. Type is compared as a byte,
            // so the int is cast unchecked: 1 stays 1, but 257 wraps to 1 and matches the same
            // rows.
            Specification<InsuranceClient> specification = new DirectSpecification<InsuranceClient>(x => x.Type == (byte)type);
            // Null, empty or whitespace-only text skips all column matching, so such a search
            // returns every client of the type.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Sanitizing happens before any lambda below captures text, so every PATINDEX
                // condition and the policy-number parse use the cleaned value rather than the raw
                // input.
                text = text.SanitizePatIndexInput();

                // The two client types read their data by different paths. The individual branch
                // goes through the linked Customer, while the non-individual branch reads
                // Individual, NonIndividual, Address and PersonalIdentificationNumber directly
                // from the client.
                switch ((InsuranceClientType)type)
                {
                    case InsuranceClientType.Individual:

                        // Non-individual filter codes, such as registration name and number, are
                        // accepted here too and are still resolved through Customer.
                        switch ((InsuranceClientFilter)insuranceClientFilter)
                        {
                            case InsuranceClientFilter.IndividualPolicyRef:
                                int individualPolicyRef = 0;
                                // The policy reference is matched as a whole number against
                                // SerialNumber, not as a pattern. After StripPunctuation,
                                // Int32.TryParse decides: "1234" gives SerialNumber == 1234. Text
                                // containing letters, or a value past Int32.MaxValue such as
                                // "3000000000", fails the parse and adds no condition.
                                var isIndividualPolicyRef = Int32.TryParse(text.StripPunctuation(), out individualPolicyRef);
                                // A failed parse leaves only the type filter, so a non-numeric
                                // policy search returns every client of the type rather than none.
                                if (isIndividualPolicyRef)
                                {
                                    specification &= new DirectSpecification<InsuranceClient>(x => x.SerialNumber == individualPolicyRef);
                                }
                                break;
                            case InsuranceClientFilter.IndividualPersonalIdentificationNumber:
                                // PATINDEX returns the 1-based position of the first match, or 0
                                // when the pattern is absent, so > 0 keeps only rows where it is
                                // found. A null column yields null in SQL, the comparison is then
                                // unknown, and the row is dropped.
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.PersonalIdentificationNumber) > 0));
                                break;
                            case InsuranceClientFilter.IndividualFirstName:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.Individual.FirstName) > 0));
                                break;
                            case InsuranceClientFilter.IndividualLastName:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.Individual.LastName) > 0));
                                break;
                            case InsuranceClientFilter.IndividualIdentityCardNumber:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.Individual.IdentityCardNumber) > 0));
                                break;
                            case InsuranceClientFilter.NonIndividualRegistrationName:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.NonIndividual.Description) > 0));
                                break;
                            case InsuranceClientFilter.NonIndividualRegistrationNumber:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.NonIndividual.RegistrationNumber) > 0));
                                break;
                            case InsuranceClientFilter.AddressLine1:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine1) > 0));
                                break;
                            case InsuranceClientFilter.AddressLine2:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine2) > 0));
                                break;
                            case InsuranceClientFilter.Street:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.Address.Street) > 0));
                                break;
                            case InsuranceClientFilter.PostalCode:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.Address.PostalCode) > 0));
                                break;
                            case InsuranceClientFilter.City:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.Address.City) > 0));
                                break;
                            case InsuranceClientFilter.Email:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.Address.Email) > 0));
                                break;
                            case InsuranceClientFilter.LandLinePhone:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.Address.LandLine) > 0));
                                break;
                            case InsuranceClientFilter.MobilePhone:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.Address.MobileLine) > 0));
                                break;
                            case InsuranceClientFilter.Reference1:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0));
                                break;
                            case InsuranceClientFilter.Reference2:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0));
                                break;
                            case InsuranceClientFilter.Reference3:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.Reference3) > 0));
                                break;
                            // Branch, employer, duty station and electoral zone are searched by
                            // their Description text, not by their keys.
                            case InsuranceClientFilter.CustomerBranch:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.Branch.Description) > 0));
                                break;
                            // NationalId searches the HudumaNumber column.
                            case InsuranceClientFilter.NationalId:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.Individual.HudumaNumber) > 0));
                                break;
                            case InsuranceClientFilter.CustomerEmployer:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.Employer.Description) > 0));
                                break;
                            case InsuranceClientFilter.CustomerDutyStation:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.DutyStation.Description) > 0));
                                break;
                            case InsuranceClientFilter.CustomerElectoralZone:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Customer.ElectoralZone.Description) > 0));
                                break;
                            // Any other filter code, including NonIndividualPolicyRef, adds
                            // nothing for individual clients.
                            default:
                                break;
                        }

                        break;
                    case InsuranceClientType.NonIndividual:
                        // This switch has no default. Codes without a case here, such as
                        // IndividualPolicyRef, the Reference filters or CustomerBranch, leave only
                        // the type filter.
                        switch ((InsuranceClientFilter)insuranceClientFilter)
                        {
                            case InsuranceClientFilter.NonIndividualPolicyRef:
                                int nonIndividualPolicyRef = 0;
                                // Uses the same whole-number SerialNumber match as for
                                // individuals; for example, "0042" parses to 42.
                                var isNonIndividualPolicyRef = Int32.TryParse(text.StripPunctuation(), out nonIndividualPolicyRef);
                                if (isNonIndividualPolicyRef)
                                {
                                    specification &= new DirectSpecification<InsuranceClient>(x => x.SerialNumber == nonIndividualPolicyRef);
                                }
                                break;
                            case InsuranceClientFilter.IndividualPersonalIdentificationNumber:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.PersonalIdentificationNumber) > 0));
                                break;
                            case InsuranceClientFilter.IndividualFirstName:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Individual.FirstName) > 0));
                                break;
                            case InsuranceClientFilter.IndividualLastName:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Individual.LastName) > 0));
                                break;
                            case InsuranceClientFilter.IndividualIdentityCardNumber:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Individual.IdentityCardNumber) > 0));
                                break;
                            case InsuranceClientFilter.NonIndividualRegistrationName:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.NonIndividual.Description) > 0));
                                break;
                            case InsuranceClientFilter.NonIndividualRegistrationNumber:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.NonIndividual.RegistrationNumber) > 0));
                                break;
                            case InsuranceClientFilter.AddressLine1:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Address.AddressLine1) > 0));
                                break;
                            case InsuranceClientFilter.AddressLine2:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Address.AddressLine2) > 0));
                                break;
                            case InsuranceClientFilter.Street:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Address.Street) > 0));
                                break;
                            case InsuranceClientFilter.PostalCode:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Address.PostalCode) > 0));
                                break;
                            case InsuranceClientFilter.City:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Address.City) > 0));
                                break;
                            case InsuranceClientFilter.Email:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Address.Email) > 0));
                                break;
                            case InsuranceClientFilter.LandLinePhone:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Address.LandLine) > 0));
                                break;
                            case InsuranceClientFilter.MobilePhone:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Address.MobileLine) > 0));
                                break;
                            case InsuranceClientFilter.NationalId:
                                specification &= new DirectSpecification<InsuranceClient>(c => (SqlFunctions.PatIndex(text, c.Individual.HudumaNumber) > 0));
                                break;
                        }

                        break;
                    default:
                        break;
                }
            }

            // Nothing is queried here; the caller decides when the combined expression runs.
            return specification;
        }

        /// <summary>
        /// Exact equality on the card number, so a partial number matches nothing;
        /// InsuranceClientFullText provides the pattern search.
        /// </summary>
        public static Specification<InsuranceClient> IndividualIdentityCardNumber(string identityCardNumber)
        {
            Specification<InsuranceClient> specification = new DirectSpecification<InsuranceClient>(c => c.Individual.IdentityCardNumber == identityCardNumber);

            return specification;
        }

        /// <summary>
        /// Exact match on the registration number, read from the client's own NonIndividual as in
        /// the non-individual branch of the full-text search.
        /// </summary>
        public static Specification<InsuranceClient> NonIndividualRegistrationNumber(string registrationNumber)
        {
            Specification<InsuranceClient> specification = new DirectSpecification<InsuranceClient>(c => c.NonIndividual.RegistrationNumber == registrationNumber);

            return specification;
        }

        /// <summary>
        /// Selects clients created within the last daysCap days whose IsThirdPartyNotified flag is
        /// still false. DATEDIFF with "DD" counts day boundaries crossed on the database server's
        /// clock from GETDATE, not elapsed 24-hour spans. With daysCap 7, a client created late
        /// yesterday counts as 1, while one created eight calendar days ago counts as 8 and is
        /// excluded. A daysCap of 0 keeps only clients created today.
        /// </summary>
        public static Specification<InsuranceClient> ThirdPartyNotifiableQueries(int daysCap)
        {
            Specification<InsuranceClient> specification = new DirectSpecification<InsuranceClient>(c => 
            
            SqlFunctions.DateDiff("DD", c.CreatedDate, SqlFunctions.GetDate()) <= daysCap && c.IsThirdPartyNotified == false
            
            );

            return specification;
        }
    }
}
