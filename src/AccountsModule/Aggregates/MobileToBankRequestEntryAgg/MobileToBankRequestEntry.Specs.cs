/*
 * Builds query specifications for the entries of one mobile-to-bank request. The main overload
 * always restricts by request id and status. When search text is present, it then ANDs on one
 * extra predicate picked by a numeric filter: either an exact customer serial-number match, or a
 * PATINDEX pattern search on a customer, address, non-individual or chart-of-account column.
 * PATINDEX calls are translated by Entity Framework to SQL Server and cannot run against in-memory
 * objects.
 */
using System;
using System.Linq.Expressions;
using System.Data.Entity;
using System.Data.Entity.SqlServer;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.MobileToBankRequestEntryAgg
{
    public static class MobileToBankRequestEntrySpecifications
    {
        public static Specification<MobileToBankRequestEntry> DefaultSpec()
        {
            return new TrueSpecification<MobileToBankRequestEntry>();
        }

        public static Specification<MobileToBankRequestEntry> MobileToBankRequestEntryWithMobileToBankRequestId(Guid mobileToBankRequestId, int status, string text, int mobileToBankRequestEntryFilter)
        {
            // The int status is compared with the byte Status column, with the byte widened to
            // int. A status above 255 or below 0 therefore matches nothing.
            Specification<MobileToBankRequestEntry> spec = new DirectSpecification<MobileToBankRequestEntry>(c => c.MobileToBankRequestId == mobileToBankRequestId && c.Status == status);

            // Blank or null text leaves only the request and status test.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Sanitized once here. The pattern branches capture this value, and the
                // account-number branch also strips punctuation from it before parsing.
                text = text.SanitizePatIndexInput();
                int number;

                // A filter value with no matching case leaves the spec as the request and status
                // test.
                switch ((MobileToBankRequestEntryFilter)mobileToBankRequestEntryFilter)
                {
                    case MobileToBankRequestEntryFilter.AccountNumber:

                        // A filter is added only when the text, with punctuation stripped, parses
                        // as an int. Otherwise no predicate is added, and the search returns every
                        // entry with the given request and status.
                        number = 0;
                        if (int.TryParse(text.StripPunctuation(), out number))
                        {
                            // This is an exact comparison with the customer's SerialNumber, not a
                            // pattern, so a partial number finds nothing.
                            spec &= new DirectSpecification<MobileToBankRequestEntry>(c => c.CustomerAccount.Customer.SerialNumber == number);
                        }

                        break;

                    case MobileToBankRequestEntryFilter.SocialSecurityNumber:

                        // The SocialSecurityNumber filter searches the customer's
                        // PersonalIdentificationNumber column.
                        spec &= new DirectSpecification<MobileToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalIdentificationNumber) > 0);

                        break;

                    case MobileToBankRequestEntryFilter.FirstName:

                        spec &= new DirectSpecification<MobileToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0);

                        break;

                    case MobileToBankRequestEntryFilter.LastName:

                        spec &= new DirectSpecification<MobileToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0);

                        break;

                    case MobileToBankRequestEntryFilter.IdentityCardNumber:

                        spec &= new DirectSpecification<MobileToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0);

                        break;

                    case MobileToBankRequestEntryFilter.ChartOfAccountName:

                        // This is the only branch that searches the entry's own chart of account
                        // rather than its customer account. Entries with no customer account can
                        // still match here.
                        spec &= new DirectSpecification<MobileToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.ChartOfAccount.AccountName) > 0);

                        break;

                    // The Addressee and RegistrationNumber filters search the customer's
                    // non-individual record.
                    case MobileToBankRequestEntryFilter.Addressee:

                        spec &= new DirectSpecification<MobileToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.Description) > 0);

                        break;

                    case MobileToBankRequestEntryFilter.RegistrationNumber:

                        spec &= new DirectSpecification<MobileToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.RegistrationNumber) > 0);

                        break;

                    // The branches from AddressLine1 through MobileLine each search one column of
                    // the customer's Address.
                    case MobileToBankRequestEntryFilter.AddressLine1:

                        spec &= new DirectSpecification<MobileToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine1) > 0);

                        break;

                    case MobileToBankRequestEntryFilter.AddressLine2:

                        spec &= new DirectSpecification<MobileToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine2) > 0);

                        break;

                    case MobileToBankRequestEntryFilter.Street:

                        spec &= new DirectSpecification<MobileToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Street) > 0);

                        break;

                    case MobileToBankRequestEntryFilter.PostalCode:

                        spec &= new DirectSpecification<MobileToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.PostalCode) > 0);

                        break;

                    case MobileToBankRequestEntryFilter.City:

                        spec &= new DirectSpecification<MobileToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.City) > 0);

                        break;

                    case MobileToBankRequestEntryFilter.EmailAddress:

                        spec &= new DirectSpecification<MobileToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Email) > 0);

                        break;

                    case MobileToBankRequestEntryFilter.LandLine:

                        spec &= new DirectSpecification<MobileToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.LandLine) > 0);

                        break;

                    case MobileToBankRequestEntryFilter.MobileLine:

                        spec &= new DirectSpecification<MobileToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.MobileLine) > 0);

                        break;

                    // Reference1 to Reference3 search the customer's three reference fields of the
                    // same names.
                    case MobileToBankRequestEntryFilter.Reference1:

                        spec &= new DirectSpecification<MobileToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);

                        break;

                    case MobileToBankRequestEntryFilter.Reference2:

                        spec &= new DirectSpecification<MobileToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);

                        break;

                    case MobileToBankRequestEntryFilter.Reference3:

                        spec &= new DirectSpecification<MobileToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0);

                        break;
                }
            }

            return spec;
        }

        /// <summary>
        /// Overload without status or search: it returns every entry of the request, whatever its
        /// status.
        /// </summary>
        public static Specification<MobileToBankRequestEntry> MobileToBankRequestEntryWithMobileToBankRequestId(Guid mobileToBankRequestId)
        {
            return new DirectSpecification<MobileToBankRequestEntry>(x => x.MobileToBankRequestId == mobileToBankRequestId);
        }

    }

}
