/*
 * Builds query filters for loan product exemption entries. The main filter always limits results
 * to one exemption and can add one customer condition chosen by an integer filter code, applied to
 * search text. Most codes add a SQL Server PatIndex pattern test on a customer field, while the
 * member number code parses the text and compares it for exact equality. The other filters match
 * on customer key with an exemption key, a loan product key or nothing else. The loan product
 * variant also leaves out locked exemptions.
 */
using System;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.LoanProductExemptionEntryAgg
{
    /// <summary>
    /// Provides a set of static Specification factories for <see cref="LoanProductExemptionEntry"/> aggregate.
    /// </summary>
    public static class LoanProductExemptionEntrySpecifications
    {
        /// <summary>
        /// Default specification
        /// </summary>
        /// <returns></returns>
        public static Specification<LoanProductExemptionEntry> DefaultSpec()
        {
            Specification<LoanProductExemptionEntry> spec = new TrueSpecification<LoanProductExemptionEntry>();

            return spec;
        }

        /// <summary>
        /// With blank text the filter code is ignored and every entry of the exemption is returned.
        /// </summary>
        public static Specification<LoanProductExemptionEntry> LoanProductExemptionEntryWithLoanProductExemptionId(
            Guid loanProductExemptionId,
            string text,
            int customerFilter)
        {
            // This exemption condition is the base that every later customer condition is ANDed
            // onto.
            Specification<LoanProductExemptionEntry> spec =
                new DirectSpecification<LoanProductExemptionEntry>(c => c.LoanProductExemptionId == loanProductExemptionId);

            if (!string.IsNullOrWhiteSpace(text))
            {
                // From here on, every PatIndex case uses the sanitized text as its pattern, and
                // the member number case parses it instead of the raw input.
                text = text.SanitizePatIndexInput();

                int customerId;

                // The integer is cast to CustomerFilter without a range check, so a code that
                // matches no case reaches the default branch and adds no condition.
                switch ((CustomerFilter)customerFilter)
                {
                    case CustomerFilter.MemberNumber:
                        customerId = 0;

                        // If the stripped text is not an integer, break adds no condition, so the
                        // search returns every entry of the exemption rather than none; a parsed
                        // number must equal MemberNumber exactly.
                        if (!int.TryParse(text.StripPunctuation(), out customerId)) break;

                        spec &= new DirectSpecification<LoanProductExemptionEntry>(x => x.Customer.MemberNumber == customerId);
                        break;
                    case CustomerFilter.PersonalIdentificationNumber:
                        // PatIndex maps to SQL Server PATINDEX, which returns the 1-based start of
                        // the first match or 0, so > 0 keeps rows whose field matches. Whether
                        // that is a substring match depends on the wildcards in text. A NULL field
                        // yields NULL, which never passes > 0, so such customers drop out.
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.PersonalIdentificationNumber)
                            > 0);
                        break;
                    case CustomerFilter.IndividualFirstName:
                        // The name and identity card cases read the customer's Individual details,
                        // so they find only customers whose Individual fields hold matching
                        // values.
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Individual.FirstName) >
                                                       0);
                        break;
                    case CustomerFilter.IndividualLastName:
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Individual.LastName) >
                                                       0);
                        break;
                    case CustomerFilter.IndividualIdentityCardNumber:
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Individual.IdentityCardNumber)
                            > 0);
                        break;
                    case CustomerFilter.NonIndividualDescription:
                        // The two NonIndividual cases match the organisation description and
                        // registration number in the same pattern form.
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.NonIndividual.Description) >
                                                       0);
                        break;
                    case CustomerFilter.NonIndividualRegistrationNumber:
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.NonIndividual.RegistrationNumber) >
                                                       0);
                        break;
                    case CustomerFilter.AddressLine1:
                        // The address cases, this one and those that follow through MobileLine,
                        // each test a single column of the customer's Address and never combine
                        // columns.
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine1) >
                                                       0);
                        break;
                    case CustomerFilter.AddressLine2:
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine2) >
                                                       0);
                        break;
                    case CustomerFilter.AddressStreet:
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Address.Street) > 0);
                        break;
                    case CustomerFilter.AddressPostalCode:
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Address.PostalCode) >
                                                       0);
                        break;
                    case CustomerFilter.AddressCity:
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Address.City) > 0);
                        break;
                    case CustomerFilter.AddressEmail:
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Address.Email) > 0);
                        break;
                    case CustomerFilter.AddressLandLine:
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Address.LandLine) >
                                                       0);
                        break;
                    case CustomerFilter.AddressMobileLine:
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Address.MobileLine) >
                                                       0);
                        break;
                    case CustomerFilter.Reference1:
                        // The three reference fields are searched separately; text found only in
                        // Reference2 matches this case and not the Reference1 case.
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;
                    case CustomerFilter.Reference2:
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;
                    case CustomerFilter.Reference3:
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Reference3) > 0);
                        break;
                    case CustomerFilter.Branch:
                        // Branch, Employer, DutyStation and ElectoralZone are matched on the
                        // related record's Description, not on its key.
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Branch.Description) >
                                                       0);
                        break;
                    case CustomerFilter.IndividualHudumaNumber:
                        // Matched in the same pattern form as the other Individual fields.
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Individual.HudumaNumber)
                            > 0);
                        break;
                    case CustomerFilter.Employer:
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Employer.Description) >
                                                       0);
                        break;
                    case CustomerFilter.DutyStation:
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.DutyStation.Description) >
                                                       0);
                        break;
                    case CustomerFilter.ElectoralZone:
                        spec &= new DirectSpecification<LoanProductExemptionEntry>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.ElectoralZone.Description) >
                                                       0);
                        break;
                    // Reached for codes without a case; the result is the bare exemption filter.
                    default:
                        break;
                }
            }

            return spec;
        }

        public static Specification<LoanProductExemptionEntry> LoanProductExemptionEntryWithCustomerIdAndLoanProductExemptionId(
            Guid customerId,
            Guid loanProductExemptionId)
        {
            // Both keys must match exactly; locked exemptions are still returned.
            Specification<LoanProductExemptionEntry> spec =
                new DirectSpecification<LoanProductExemptionEntry>(c => c.CustomerId == customerId &&
                                                                        c.LoanProductExemptionId == loanProductExemptionId);

            return spec;
        }

        public static Specification<LoanProductExemptionEntry> LoanProductExemptionEntryWithCustomerIdAndLoanProductId(
            Guid customerId,
            Guid loanProductId)
        {
            // This reaches the loan product through the entry's exemption and excludes locked
            // exemptions. After Lock, the entry disappears from this lookup while the other
            // customer lookups still find it.
            Specification<LoanProductExemptionEntry> spec =
                new DirectSpecification<LoanProductExemptionEntry>(c => c.CustomerId == customerId &&
                                                                        c.LoanProductExemption.LoanProductId == loanProductId &&
                                                                        !c.LoanProductExemption.IsLocked);

            return spec;
        }

        public static Specification<LoanProductExemptionEntry> LoanProductExemptionEntryWithCustomerId(Guid customerId)
        {
            // This returns all of a customer's entries across every exemption, locked or not.
            Specification<LoanProductExemptionEntry> spec =
                new DirectSpecification<LoanProductExemptionEntry>(c => c.CustomerId == customerId);

            return spec;
        }
    }
}
