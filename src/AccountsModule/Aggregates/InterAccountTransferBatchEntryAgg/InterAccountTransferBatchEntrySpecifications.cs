/*
 * Specifications for transfer batch entries. The main filter keeps the entries of one batch that
 * have a given status. When search text is supplied, it adds exactly one more condition, chosen by
 * an integer filter code: either a numeric serial-number match or a SQL Server PATINDEX pattern
 * test on one customer, chart-of-account or entry column. A second overload selects the completed
 * entries of a batch. A third selects authorized entries of authorized batches whose age in days
 * is within a cap.
 */
using System;
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.InterAccountTransferBatchEntryAgg
{
    public static class InterAccountTransferBatchEntrySpecifications
    {
        /// <summary>
        /// Always-true spec that matches every entry.
        /// </summary>
        public static Specification<InterAccountTransferBatchEntry> DefaultSpec()
        {
            Specification<InterAccountTransferBatchEntry> specification = new TrueSpecification<InterAccountTransferBatchEntry>();
            return specification;
        }

        /// <summary>
        /// The batch id and status conditions always apply; the text can only narrow the result
        /// further.
        /// </summary>
        public static Specification<InterAccountTransferBatchEntry> InterAccountTransferBatchEntryWithInterAccountTransferBatchId(Guid interAccountTransferBatchId, int status,
            string text, int interAccountTransferBatchEntryFilter)
        {
            Specification<InterAccountTransferBatchEntry> specification = new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                c.InterAccountTransferBatchId == interAccountTransferBatchId && c.Status == status);

            // Blank or whitespace text skips the switch entirely, returning all entries of the
            // batch with that status.
            if (!String.IsNullOrWhiteSpace(text))
            {
                // Every PatIndex case below uses the sanitized text as its pattern, not the raw
                // input; the serial-number case also parses this sanitized value.
                text = text.SanitizePatIndexInput();
                // The int filter code is cast to the enum without validation; a code that names no
                // case falls to default and adds no condition.
                switch ((InterAccountTransferBatchEntryFilter) interAccountTransferBatchEntryFilter)
                {
                    case InterAccountTransferBatchEntryFilter.CustomerSerialNumber:
                        int serialNumber = 0;
                        // Text that is not an integer after stripping punctuation breaks out
                        // without adding a condition. A serial-number search for "abc" therefore
                        // returns the whole batch and status set instead of nothing.
                        if (!Int32.TryParse(text.StripPunctuation(), out serialNumber))
                            break;
                        // This is exact equality on the customer's serial number, with no partial
                        // matching.
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c => c.CustomerAccount.Customer.SerialNumber == serialNumber);
                        break;
                    case InterAccountTransferBatchEntryFilter.CustomerPersonalIdentificationNumber:
                        // PATINDEX returns the 1-based position of the first match of the pattern
                        // in the column, or 0 when there is none, so > 0 keeps matching rows.
                        // Without % wildcards, the pattern must match the whole column value.
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    // A NULL column value gives a NULL PATINDEX result, which fails the > 0 test,
                    // so those entries drop out rather than match.
                    case InterAccountTransferBatchEntryFilter.CustomerIndividualFirstName:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0);
                        break;
                    case InterAccountTransferBatchEntryFilter.CustomerIndividualLastName:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0);
                        break;
                    case InterAccountTransferBatchEntryFilter.CustomerIndividualIdentityCardNumber:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case InterAccountTransferBatchEntryFilter.CustomerNonIndividualDescription:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.Description) > 0);
                        break;
                    case InterAccountTransferBatchEntryFilter.CustomerNonIndividualRegistrationNumber:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    // Each address case follows the same pattern: the sanitized text tested
                    // against one address column.
                    case InterAccountTransferBatchEntryFilter.CustomerAddressLine1:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine1) > 0);
                        break;
                    case InterAccountTransferBatchEntryFilter.CustomerAddressLine2:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine2) > 0);
                        break;
                    case InterAccountTransferBatchEntryFilter.CustomerStreet:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Street) > 0);
                        break;
                    case InterAccountTransferBatchEntryFilter.CustomerPostalCode:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.PostalCode) > 0);
                        break;
                    case InterAccountTransferBatchEntryFilter.CustomerCity:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.City) > 0);
                        break;
                    case InterAccountTransferBatchEntryFilter.CustomerEmail:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Email) > 0);
                        break;
                    case InterAccountTransferBatchEntryFilter.CustomerLandLine:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.LandLine) > 0);
                        break;
                    case InterAccountTransferBatchEntryFilter.CustomerMobileLine:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.MobileLine) > 0);
                        break;
                    // The three reference cases search separate columns; text found only in
                    // Reference2 is not matched by the Reference1 filter.
                    case InterAccountTransferBatchEntryFilter.CustomerReference1:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;
                    case InterAccountTransferBatchEntryFilter.CustomerReference2:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;
                    case InterAccountTransferBatchEntryFilter.CustomerReference3:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0);
                        break;
                    // This case tests the linked chart of account's name rather than the customer,
                    // and it is the only filter here that reads ChartOfAccount.
                    case InterAccountTransferBatchEntryFilter.ChartOfAccountName:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.ChartOfAccount.AccountName) > 0);
                        break;
                    // The last three cases test columns on the entry itself, with no navigation.
                    case InterAccountTransferBatchEntryFilter.PrimaryDescription:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.PrimaryDescription) > 0);
                        break;
                    case InterAccountTransferBatchEntryFilter.SecondaryDescription:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.SecondaryDescription) > 0);
                        break;
                    case InterAccountTransferBatchEntryFilter.Reference:
                        specification = specification & new DirectSpecification<InterAccountTransferBatchEntry>(c =>
                            SqlFunctions.PatIndex(text, c.Reference) > 0);
                        break;
                    // An unlisted filter code ends with no text condition, the same as blank text.
                    default:
                        break;
                }
            }

            return specification;
        }

        /// <summary>
        /// Overload with the same name but a fixed rule: it keeps only entries of the batch whose
        /// Status equals Status.Completed, with no text search.
        /// </summary>
        public static Specification<InterAccountTransferBatchEntry> InterAccountTransferBatchEntryWithInterAccountTransferBatchId(Guid interAccountTransferBatchId)
        {
            Specification<InterAccountTransferBatchEntry> specification =
                new DirectSpecification<InterAccountTransferBatchEntry>(x => x.InterAccountTransferBatchId == interAccountTransferBatchId && x.Status == (Int32)Status.Completed);

            return specification;
        }

        /// <summary>
        /// Selects entries whose own Status is Status.Authorized and whose parent batch's Status is
        /// ApprovalStatus.Authorized, which are two separate enums, and whose age in days is within
        /// daysCap.
        /// </summary>
        public static Specification<InterAccountTransferBatchEntry> QueableInterAccountTransferBatchEntries(int daysCap)
        {
            // DATEDIFF with DD counts the midnight boundaries crossed between CreatedDate and the
            // database server's GETDATE(), not elapsed 24-hour periods. With daysCap 0, only
            // entries created on the server's current date qualify, and an entry from 23:59
            // yesterday counts as 1 day at 00:01. The factory sets CreatedDate from DateTime.Now
            // on the application side, so this compares the two clocks.
            Specification<InterAccountTransferBatchEntry> specification =
                new DirectSpecification<InterAccountTransferBatchEntry>(x => SqlFunctions.DateDiff("DD", x.CreatedDate, SqlFunctions.GetDate()) <= daysCap
                    && x.Status == (Byte) Status.Authorized && x.InterAccountTransferBatch.Status == (Byte) ApprovalStatus.Authorized);

            return specification;
        }
    }
}
