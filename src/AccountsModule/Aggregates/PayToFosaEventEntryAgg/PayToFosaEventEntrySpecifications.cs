/*
 * Builds Entity Framework query specifications for listing the entries of one PayToFosaEvent.
 * DefaultSpec matches everything. The one-argument PayToFosaEventEntryWithPayToFosaEventId matches
 * all entries of an event whatever their status. The longer overload also requires an exact status
 * and can add one search condition chosen by a filter code. Most search conditions call
 * SqlFunctions.PatIndex, which Entity Framework translates into SQL Server PATINDEX, so these
 * specifications work only when the database evaluates them, not against objects in memory.
 */
using System;
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;
using Domain.MainBoundedContext.AccountsModule.Aggregates.PayToFosaEventAgg;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.PayToFosaEventEntryAgg
{
    public static class PayToFosaEventEntrySpecifications
    {
        public static Specification<PayToFosaEventEntry> DefaultSpec()
        {
            Specification<PayToFosaEventEntry> specification = new TrueSpecification<PayToFosaEventEntry>();
            return specification;
        }

        /// <summary>
        /// The int filter code is cast to PayToFosaEventEntryFilter. A value with no matching case
        /// falls to default and adds nothing. Null, empty or whitespace text skips the search
        /// entirely, so both cases leave just the event-and-status condition.
        /// </summary>
        public static Specification<PayToFosaEventEntry> PayToFosaEventEntryWithPayToFosaEventId(Guid payToFosaEventId, int status, string text, int payToFosaEventEntryFilter)
        {
            // Status is compared exactly, so this overload has no "any status" value.
            Specification<PayToFosaEventEntry> spec = new DirectSpecification<PayToFosaEventEntry>(c => c.PayToFosaEventId == payToFosaEventId && c.Status == status);

            if (!string.IsNullOrWhiteSpace(text))
            {
                // The sanitised text is assigned back to text before any lambda is created, so
                // every filter below captures the sanitised value. Moving this line after the
                // switch would send the raw input to PATINDEX.
                text = text.SanitizePatIndexInput();
                int accountNumber = 0;
                switch ((PayToFosaEventEntryFilter)payToFosaEventEntryFilter)
                {
                    case PayToFosaEventEntryFilter.AccountNumber:
                        // A condition is added only when the text parses as an int after
                        // punctuation is stripped. For example, "123" restricts the result to
                        // customers with SerialNumber 123. Text such as "abc", or a number above
                        // int.MaxValue, fails TryParse and adds no condition.
                        if (int.TryParse(text.StripPunctuation(), out accountNumber))
                            spec &= new DirectSpecification<PayToFosaEventEntry>(x => x.CustomerAccount.Customer.SerialNumber == accountNumber);
                        break;
                    case PayToFosaEventEntryFilter.IndividualIdentificationNumber:
                        // PATINDEX returns the 1-based position of the first match, or 0 when
                        // there is none, so > 0 keeps entries whose field matches the pattern. An
                        // entry without a CustomerAccount, or with a null field, yields NULL in
                        // SQL, the comparison is not true, and the entry is dropped.
                        spec = spec & new DirectSpecification<PayToFosaEventEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case PayToFosaEventEntryFilter.IndividualFirstName:
                        spec = spec & new DirectSpecification<PayToFosaEventEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0);
                        break;
                    case PayToFosaEventEntryFilter.IndividualLastName:
                        spec = spec & new DirectSpecification<PayToFosaEventEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0);
                        break;
                    case PayToFosaEventEntryFilter.IndividualIdentityCardNumber:
                        spec = spec & new DirectSpecification<PayToFosaEventEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case PayToFosaEventEntryFilter.NonIndividualDescription:
                        spec = spec & new DirectSpecification<PayToFosaEventEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.Description) > 0);
                        break;
                    case PayToFosaEventEntryFilter.NonIndividualRegistrationNumber:
                        spec = spec & new DirectSpecification<PayToFosaEventEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case PayToFosaEventEntryFilter.AddressLine1:
                        spec = spec & new DirectSpecification<PayToFosaEventEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine1) > 0);
                        break;
                    case PayToFosaEventEntryFilter.AddressLine2:
                        spec = spec & new DirectSpecification<PayToFosaEventEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine2) > 0);
                        break;
                    case PayToFosaEventEntryFilter.Street:
                        spec = spec & new DirectSpecification<PayToFosaEventEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Street) > 0);
                        break;
                    case PayToFosaEventEntryFilter.PostalCode:
                        spec = spec & new DirectSpecification<PayToFosaEventEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.PostalCode) > 0);
                        break;
                    case PayToFosaEventEntryFilter.City:
                        spec = spec & new DirectSpecification<PayToFosaEventEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.City) > 0);
                        break;
                    case PayToFosaEventEntryFilter.Email:
                        spec = spec & new DirectSpecification<PayToFosaEventEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Email) > 0);
                        break;
                    case PayToFosaEventEntryFilter.LandLine:
                        spec = spec & new DirectSpecification<PayToFosaEventEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.LandLine) > 0);
                        break;
                    case PayToFosaEventEntryFilter.MobileLine:
                        spec = spec & new DirectSpecification<PayToFosaEventEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.MobileLine) > 0);
                        break;
                    case PayToFosaEventEntryFilter.Reference1:
                        spec = spec & new DirectSpecification<PayToFosaEventEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;
                    case PayToFosaEventEntryFilter.Reference2:
                        spec = spec & new DirectSpecification<PayToFosaEventEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;
                    case PayToFosaEventEntryFilter.Reference3:
                        spec = spec & new DirectSpecification<PayToFosaEventEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0);
                        break;
                    case PayToFosaEventEntryFilter.AccountName:
                        // Unlike the other cases, this searches the entry's own ChartOfAccount
                        // instead of the customer, so it can match entries that have no customer
                        // account.
                        spec = spec & new DirectSpecification<PayToFosaEventEntry>(c => SqlFunctions.PatIndex(text, c.ChartOfAccount.AccountName) > 0);
                        break;
                    default:
                        break;
                }
            }
            return spec;
        }

        /// <summary>
        /// Adds no status or text condition, so it returns every entry of the event.
        /// </summary>
        public static Specification<PayToFosaEventEntry> PayToFosaEventEntryWithPayToFosaEventId(Guid payToFosaEventId)
        {
            return new DirectSpecification<PayToFosaEventEntry>(x => x.PayToFosaEventId == payToFosaEventId);
        }

    }
}
