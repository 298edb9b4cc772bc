/*
 * Builds query specifications over reconciliation entries as expressions that Entity Framework can
 * turn into SQL. DefaultSpec matches every entry. The full-text spec always limits results to one
 * period and, when search text is given, adds one more condition chosen by the filter code. Most
 * branches call SQL Server PATINDEX through SqlFunctions on a chosen column. The serial number and
 * amount branches instead parse the text and compare for exact equality.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Data.Entity.SqlServer;
using Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelReconciliationPeriodAgg;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelReconciliationEntryAgg
{
    public static class AlternateChannelReconciliationEntrySpecifications
    {
        /// <summary>
        /// A TrueSpecification adds no condition, so it selects every entry and gives callers a
        /// neutral base to combine with other specifications.
        /// </summary>
        public static Specification<AlternateChannelReconciliationEntry> DefaultSpec()
        {
            Specification<AlternateChannelReconciliationEntry> spec = new TrueSpecification<AlternateChannelReconciliationEntry>();
            return spec;
        }

        /// <summary>
        /// The filter arrives as an int and is cast to the
        /// AlternateChannelReconciliationEntryFilter enum. If the text is null, empty or
        /// whitespace, only the period condition applies and the filter code is ignored.
        /// </summary>
        public static Specification<AlternateChannelReconciliationEntry> AlternateChannelReconciliationEntryFullText(Guid alternateChannelReconciliationPeriodId, int alternateChannelReconciliationEntryFilter, string text)
        {
            // This period condition is always present, and every later condition is ANDed onto it,
            // so a search never returns entries from another period.
            Specification<AlternateChannelReconciliationEntry> spec = new DirectSpecification<AlternateChannelReconciliationEntry>(x => x.AlternateChannelReconciliationPeriodId == alternateChannelReconciliationPeriodId);
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Sanitizing happens before the switch, so every branch sees the sanitized text,
                // including the numeric branches that parse it.
                text = text.SanitizePatIndexInput();

                // The cast does not check the value. Any int that does not match a named member
                // falls to the default label, which shares the Remarks branch.
                switch ((AlternateChannelReconciliationEntryFilter)alternateChannelReconciliationEntryFilter)
                {
                    case AlternateChannelReconciliationEntryFilter.CustomerSerialNumber:
                        int number = 0;
                        // Punctuation is stripped before parsing. If parsing still fails, no
                        // condition is added, and the result is every entry of the period rather
                        // than none. Entries with no customer account have no serial number to
                        // compare and cannot match a parsed number.
                        if (int.TryParse(text.StripPunctuation(), out number)) spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => c.CustomerAccount.Customer.SerialNumber == number);
                        break;
                    case AlternateChannelReconciliationEntryFilter.CustomerPersonalIdentificationNumber:
                        // PATINDEX returns the 1-based position where the pattern matches and
                        // returns 0 when it does not, so "> 0" keeps matching rows. A null column
                        // makes PATINDEX null and the comparison not true, so entries whose
                        // customer account, customer or field is missing are left out.
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.CustomerFirstName:
                        // First name, last name and identity card number come from the customer's
                        // Individual data. The CustomerName and registration number branches read
                        // NonIndividual instead.
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.CustomerLastName:
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.CustomerNationalId:
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.CustomerName:
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.Description) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.CustomerRegistrationNumber:
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.CustomerAddressLine1:
                        // Address branches read fields from the customer's Address through the
                        // same account-to-customer path, so entries without a customer account
                        // never match them.
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine1) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.CustomerAddressLine2:
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine2) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.CustomerStreet:
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Street) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.CustomerPostalCode:
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.PostalCode) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.CustomerCity:
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.City) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.CustomerEmail:
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Email) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.CustomerLandLine:
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.LandLine) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.CustomerMobileLine:
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.MobileLine) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.CustomerReference1:
                        // The three reference branches read Reference1, Reference2 or Reference3
                        // directly on the customer.
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.CustomerReference2:
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.CustomerReference3:
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.PrimaryAccountNumber:
                        // These branches test columns stored on the entry itself, so they can
                        // match entries that have no customer account.
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.PrimaryAccountNumber) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.SystemTraceAuditNumber:
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.SystemTraceAuditNumber) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.RetrievalReferenceNumber:
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.RetrievalReferenceNumber) > 0);
                        break;
                    case AlternateChannelReconciliationEntryFilter.Amount:
                        decimal amount = 0;
                        // decimal.TryParse runs on the stripped text, and the match is exact
                        // equality. For example, text that parses to 1500 matches an Amount of
                        // 1500 but not 1500.50. Text that fails to parse adds no condition.
                        if (decimal.TryParse(text.StripPunctuation(), out amount)) spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(x => x.Amount == amount);
                        break;
                    case AlternateChannelReconciliationEntryFilter.Reference:
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.Reference) > 0);
                        break;
                    // The default label sits directly on the Remarks case, so Remarks is both an
                    // explicit choice and the fallback for unrecognised filter codes.
                    default:
                    case AlternateChannelReconciliationEntryFilter.Remarks:
                        spec &= new DirectSpecification<AlternateChannelReconciliationEntry>(c => SqlFunctions.PatIndex(text, c.Remarks) > 0);
                        break;

                }
            }
            // Only the composed specification is returned. The caller evaluates it against a
            // query.
            return spec;
        }
    }
}
