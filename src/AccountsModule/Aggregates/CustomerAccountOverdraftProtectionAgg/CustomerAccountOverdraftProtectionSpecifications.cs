/*
 * Builds query specifications that filter CustomerAccountOverdraftProtection records by attributes
 * of the owning customer, for queries that Entity Framework translates to SQL. Both full-text
 * builders follow the same steps: skip filtering when the text is blank, sanitize it, cast the
 * integer filter code to CustomerFilter, then join one field predicate onto a base specification
 * with And and return it. Number filters extract digits and compare for equality. The other
 * filters call SqlFunctions.PatIndex, so those predicates only work inside a LINQ to Entities
 * query and not against objects in memory. The two builders differ in their base: one starts from
 * DefaultSpec, the other from a record-status match that every result keeps.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using System.Data.Entity.SqlServer;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountOverdraftProtectionAgg
{
    /// <summary>
    /// Holds no fields, and each method builds a new specification from its own arguments, so the
    /// methods can be called in any order.
    /// </summary>
    public static class CustomerAccountOverdraftProtectionSpecifications
    {
        /// <summary>
        /// Neutral starting point for the first full-text builder. Field filters are joined onto it
        /// with And, and it is returned unchanged when the text is blank or the filter code has no
        /// matching case.
        /// </summary>
        public static Specification<CustomerAccountOverdraftProtection> DefaultSpec()
        {
            Specification<CustomerAccountOverdraftProtection> specification = new TrueSpecification<CustomerAccountOverdraftProtection>();
            return specification;
        }

        /// <summary>
        /// customerFilter is an integer code that is cast to CustomerFilter, and text is the search
        /// value. Null or whitespace text returns DefaultSpec with no field filter. Otherwise at
        /// most one field predicate is added, chosen by the filter code, and a code with no
        /// matching case adds none.
        /// </summary>
        public static Specification<CustomerAccountOverdraftProtection> CustomerAccountOverdraftProtectionFullText(string text, int customerFilter)
        {
            // Typed as the base Specification so that the result of And can be stored back in the
            // same variable in every case.
            Specification<CustomerAccountOverdraftProtection> specification = DefaultSpec();

            // IsNullOrWhiteSpace rejects both null and inputs such as "   ", so the sanitizing and
            // parsing below never receive a null string.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Sanitized once, before the switch. Every pattern predicate below captures this
                // variable and uses the sanitized value as the PATINDEX pattern, because text is
                // not reassigned after those lambdas are built.
                text = text.SanitizePatIndexInput();
                // The cast accepts any int. A value that matches no CustomerFilter member is not
                // an error and simply reaches the default branch.
                switch ((CustomerFilter)customerFilter)
                {
                    case CustomerFilter.MemberNumber:
                        // The initial 0 is only a placeholder: TryParse overwrites it, and the
                        // lambda reads it only after parsing succeeds.
                        var memberNumber = 0;
                        // Digits are pulled out of the text and parsed. If the string passed to
                        // TryParse is empty, non-numeric or above Int32.MaxValue (2147483647),
                        // TryParse returns false, no predicate is added, and the result matches
                        // whatever DefaultSpec matches.
                        if (Int32.TryParse(text.StripPunctuation().ExtractNumbers(), out memberNumber))
                        {
                            // memberNumber is captured by the lambda, so the query compares it by
                            // exact equality rather than by pattern, and Entity Framework sends it
                            // as a parameter.
                            specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(x => x.CustomerAccount.Customer.MemberNumber == memberNumber));
                        }
                        // Every case returns directly, so once the text is non-blank, control
                        // never reaches the return after the switch.
                        return specification;

                    case CustomerFilter.AccountNumber:
                        // The text is first narrowed with ExtactAccountNumber and then goes
                        // through the same strip-and-parse step used for member numbers. The
                        // reassigned text is read only by that parse, because this case returns
                        // before any pattern lambda uses it.
                        text = text.ExtactAccountNumber();
                        var accountNumber = 0;
                        if (Int32.TryParse(text.StripPunctuation().ExtractNumbers(), out accountNumber))
                        {
                            // On success the comparison is against the customer's AccountNumber,
                            // not a field on the account itself.
                            specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(x => x.CustomerAccount.Customer.AccountNumber == accountNumber));
                        }
                        // As with member numbers, a failed parse leaves the specification without
                        // a field filter.
                        return specification;

                    case CustomerFilter.PersonnelNumber:
                        // PATINDEX returns the 1-based position of the first match, or 0 when
                        // there is none, so the > 0 test keeps only matching rows. On a NULL
                        // column it returns NULL, which also fails the test, so customers with no
                        // personal file number never match.
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalFileNumber) > 0));
                        return specification;

                    case CustomerFilter.PersonalIdentificationNumber:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalIdentificationNumber) > 0));
                        return specification;

                    case CustomerFilter.CommonFirstName:
                        // Name, identity card and Huduma number cases read columns through
                        // Individual. A row whose value there is NULL fails the > 0 test and is
                        // left out of these searches.
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0));
                        return specification;

                    case CustomerFilter.CommonLastName:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0));
                        return specification;

                    case CustomerFilter.IdentityCardNumber:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0));
                        return specification;

                    case CustomerFilter.Description:
                        // Description and RegistrationNumber are read through NonIndividual, and,
                        // as above, a NULL value never matches.
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.Description) > 0));
                        return specification;

                    case CustomerFilter.RegistrationNumber:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.RegistrationNumber) > 0));
                        return specification;

                    case CustomerFilter.AddressLine1:
                        // The address cases, down to MobileLine, differ only in which Address
                        // column they search. To add a field, copy one case and change the
                        // property path.
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine1) > 0));
                        return specification;

                    case CustomerFilter.AddressLine2:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine2) > 0));
                        return specification;

                    case CustomerFilter.Street:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Street) > 0));
                        return specification;

                    case CustomerFilter.PostalCode:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.PostalCode) > 0));
                        return specification;

                    case CustomerFilter.City:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.City) > 0));
                        return specification;

                    case CustomerFilter.Email:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Email) > 0));
                        return specification;

                    case CustomerFilter.LandLine:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.LandLine) > 0));
                        return specification;

                    case CustomerFilter.MobileLine:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.MobileLine) > 0));
                        return specification;

                    case CustomerFilter.ReferenceNumber:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0));
                        return specification;

                    case CustomerFilter.Reference1:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0));
                        return specification;

                    case CustomerFilter.Reference2:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0));
                        return specification;

                    case CustomerFilter.Branch:
                        // Branch, Employer, DutyStation, MembershipClass and ElectoralZone are
                        // matched on their Description text, not on an id, so whether a match is
                        // case-sensitive depends on the PATINDEX pattern and the column collation.
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Branch.Description) > 0));
                        return specification;

                    case CustomerFilter.HudumaNumber:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.HudumaNumber) > 0));
                        return specification;

                    case CustomerFilter.EmployerName:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Employer.Description) > 0));
                        return specification;

                    case CustomerFilter.DutyStation:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.DutyStation.Description) > 0));
                        return specification;

                    case CustomerFilter.MembershipClass:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.MembershipClass.Description) > 0));
                        return specification;

                    case CustomerFilter.ElectoralZone:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.ElectoralZone.Description) > 0));
                        return specification;

                    // Codes with no case return the base unchanged, so an unrecognized filter
                    // widens the search instead of failing.
                    default:
                        return specification;
                }
            }

            // Reached only when text is null or whitespace.
            return specification;
        }
        /// <summary>
        /// Uses the same filter codes as the overload above, but the base also requires
        /// RecordStatus to equal recordStatus. Every return path keeps that status filter,
        /// including blank text and the default case. For member and account numbers whose digits
        /// do not parse, this overload adds a pattern predicate rather than leaving the field
        /// filter out.
        /// </summary>
        public static Specification<CustomerAccountOverdraftProtection> CustomerAccountOverdraftProtectionFullText(int recordStatus, string text, int customerFilter)
        {
            // This status match replaces DefaultSpec as the base. recordStatus is captured by the
            // lambda and compared for equality in the query.
            Specification<CustomerAccountOverdraftProtection> specification = new DirectSpecification<CustomerAccountOverdraftProtection>(x=>x.RecordStatus == recordStatus);

            if (!string.IsNullOrWhiteSpace(text))
            {
                text = text.SanitizePatIndexInput();
                // Sanitizing and the cast of the filter code work as in the first overload, and
                // unknown codes still reach the default branch.
                switch ((CustomerFilter)customerFilter)
                {
                    case CustomerFilter.MemberNumber:
                        var memberNumber = 0;
                        if (Int32.TryParse(text.StripPunctuation().ExtractNumbers(), out memberNumber))
                        {
                            specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(x => x.CustomerAccount.Customer.MemberNumber == memberNumber));
                            // Unlike the first overload, a successful parse returns here so that
                            // the fallback predicate below is skipped. Without this return, both
                            // predicates would be joined with And.
                            return specification;
                        }
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0));
                        return specification;

                    case CustomerFilter.AccountNumber:
                        text = text.ExtactAccountNumber();
                        var accountNumber = 0;
                        if (Int32.TryParse(text.StripPunctuation().ExtractNumbers(), out accountNumber))
                        {
                            specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(x => x.CustomerAccount.Customer.AccountNumber == accountNumber));
                            // Same early return as for member numbers. Without it, the fallback
                            // below would be added on top of the account number equality.
                            return specification;
                        }
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0));
                        return specification;

                    case CustomerFilter.PersonnelNumber:
                        // From here on, each case searches the same column as the matching case in
                        // the first overload. The only difference is that the predicate is joined
                        // onto the record-status base.
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalFileNumber) > 0));
                        return specification;

                    case CustomerFilter.PersonalIdentificationNumber:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalIdentificationNumber) > 0));
                        return specification;

                    case CustomerFilter.CommonFirstName:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0));
                        return specification;

                    case CustomerFilter.CommonLastName:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0));
                        return specification;

                    case CustomerFilter.IdentityCardNumber:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0));
                        return specification;

                    case CustomerFilter.Description:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.Description) > 0));
                        return specification;

                    case CustomerFilter.RegistrationNumber:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.RegistrationNumber) > 0));
                        return specification;

                    case CustomerFilter.AddressLine1:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine1) > 0));
                        return specification;

                    case CustomerFilter.AddressLine2:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine2) > 0));
                        return specification;

                    case CustomerFilter.Street:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Street) > 0));
                        return specification;

                    case CustomerFilter.PostalCode:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.PostalCode) > 0));
                        return specification;

                    case CustomerFilter.City:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.City) > 0));
                        return specification;

                    case CustomerFilter.Email:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Email) > 0));
                        return specification;

                    case CustomerFilter.LandLine:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.LandLine) > 0));
                        return specification;

                    case CustomerFilter.MobileLine:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.MobileLine) > 0));
                        return specification;

                    case CustomerFilter.ReferenceNumber:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0));
                        return specification;

                    case CustomerFilter.Reference1:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0));
                        return specification;

                    case CustomerFilter.Reference2:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0));
                        return specification;

                    case CustomerFilter.Branch:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Branch.Description) > 0));
                        return specification;

                    case CustomerFilter.HudumaNumber:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.HudumaNumber) > 0));
                        return specification;

                    case CustomerFilter.EmployerName:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Employer.Description) > 0));
                        return specification;

                    case CustomerFilter.DutyStation:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.DutyStation.Description) > 0));
                        return specification;

                    case CustomerFilter.MembershipClass:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.MembershipClass.Description) > 0));
                        return specification;

                    case CustomerFilter.ElectoralZone:
                        specification = specification.And(new DirectSpecification<CustomerAccountOverdraftProtection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.ElectoralZone.Description) > 0));
                        return specification;

                    // Unrecognized codes return only the record-status specification.
                    default:
                        return specification;
                }
            }

            // Blank text: only the record-status filter applies.
            return specification;
        }
        //Search using CustomerAccountOverdraftProtection Attribues

        public static Specification<CustomerAccountOverdraftProtection> CustomerAccountOverdraftProtectionWithCustomerAccountId(Guid customerAccountId)
        {
            // A plain Guid equality with no SqlFunctions call, so nothing in this predicate
            // depends on the SQL Server provider. It matches every overdraft protection row linked
            // to the given account, however many there are.
            return new DirectSpecification<CustomerAccountOverdraftProtection>(c => c.CustomerAccountId == customerAccountId);
        }
    }

}
