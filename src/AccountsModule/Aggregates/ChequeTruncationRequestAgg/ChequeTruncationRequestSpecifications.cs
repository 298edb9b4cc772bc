/*
 * Builds query specifications that select cheque truncation requests for listing and search. The
 * main method always restricts by status and by a CreatedDate range. When search text is given, it
 * adds one extra condition chosen by an integer filter code. That condition is either a SQL Server
 * PATINDEX match on a request column or a related customer column, or an exact match on a customer
 * number parsed from the text. The lambdas call SqlFunctions.PatIndex, so these specifications
 * work only in Entity Framework queries translated to SQL, not against in-memory collections.
 */
using System;
using System.Data.Entity.SqlServer;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ChequeTruncationRequestAgg
{
    public static class ChequeTruncationRequestSpecifications
    {
        /// <summary>
        /// Matches every request, for callers that need no filtering.
        /// </summary>
        public static Specification<ChequeTruncationRequest> DefaultSpec()
        {
            return new TrueSpecification<ChequeTruncationRequest>();
        }

        /// <summary>
        /// The date range is inclusive at both ends once endDate is adjusted. Status is compared as
        /// an int against the byte Status column, so a status outside 0 to 255 matches nothing.
        /// </summary>
        public static Specification<ChequeTruncationRequest> ChequeTruncationRequestesWithStatusDateAndFilter(int status, DateTime startDate, DateTime endDate, string text, int chequeTruncationRequestFilter)
        {
            // Adjusted before the base condition is built, so the lambda captures the adjusted
            // value.
            endDate = endDate.AdjustTimeSpan();
            //Sql Server PATINDEX performs better than Contains for Projects in my experience. Contains generates nvarchar(4000) for all parameters,
            //long as join tables if used and complicated. I don't know why they use nvarchar for all; a fair amount of performance is to be gained by
            //specifying a parameter type. In SQL, varchar takes 1 byte per character whereas nvarchar takes 2 bytes per character.
            Specification<ChequeTruncationRequest> spec = new DirectSpecification<ChequeTruncationRequest>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);

            // Null, empty or whitespace-only text skips all text filtering, leaving just the
            // status and date conditions.
            if (!String.IsNullOrWhiteSpace(text))
            {
                // Reassigned before any lambda is created; the lambdas capture the variable, so
                // every PATINDEX call uses the sanitised pattern.
                text = text.SanitizePatIndexInput();
                // An int that matches no ChequeTruncationRequestFilter member falls through to
                // default and adds no condition.
                switch ((ChequeTruncationRequestFilter)chequeTruncationRequestFilter)
                {
                    case ChequeTruncationRequestFilter.RefNumber:
                        // PATINDEX returns the 1-based start position of the pattern, or 0 when it
                        // is absent, so > 0 means the column matched.
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.RefNumber) > 0);
                        break;
                    case ChequeTruncationRequestFilter.DRAccount:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.DRAccount) > 0);
                        break;
                    case ChequeTruncationRequestFilter.CRAccount:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.CRAccount) > 0);
                        break;
                    case ChequeTruncationRequestFilter.MICR:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.MICR) > 0);
                        break;
                    case ChequeTruncationRequestFilter.ChequeNumber:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.ChequeNumber) > 0);
                        break;
                    case ChequeTruncationRequestFilter.Inputter:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.Inputter) > 0);
                        break;
                    // Holder numbers are matched exactly against the customer's SerialNumber, not
                    // by pattern.
                    case ChequeTruncationRequestFilter.AccountHolderNumber:
                        int number = 0;
                        // If the stripped text does not parse as an int, including values too
                        // large for int, the case breaks without narrowing. The search then
                        // returns every request in the status and date range rather than none.
                        if (!int.TryParse(text.StripPunctuation(), out number))
                        {
                            break;
                        }

                        // The parsed number is compared for equality, so leading zeros do not
                        // matter: text "007" parses to 7 and finds SerialNumber 7.
                        spec &= new DirectSpecification<ChequeTruncationRequest>(x => x.CustomerAccount.Customer.SerialNumber == number);
                        break;
                    case ChequeTruncationRequestFilter.QuickCustomerSearchPersonalNumber:
                        // Customer fields are reached through CustomerAccount. A request with no
                        // linked account yields a NULL column; PATINDEX of NULL is NULL, NULL > 0
                        // is not true, and the row is excluded.
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case ChequeTruncationRequestFilter.QuickCustomerSearchFirstName:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0);
                        break;
                    case ChequeTruncationRequestFilter.QuickCustomerSearchLastName:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0);
                        break;
                    case ChequeTruncationRequestFilter.QuickCustomerSearchIdentityCardNumber:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case ChequeTruncationRequestFilter.QuickCustomerSearchEntityName:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.Description) > 0);
                        break;
                    case ChequeTruncationRequestFilter.QuickCustomerSearchRegistrationNumber:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case ChequeTruncationRequestFilter.QuickCustomerSearhAddressLine1:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine1) > 0);
                        break;
                    case ChequeTruncationRequestFilter.QuickCustomerSearchAddressLine2:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine2) > 0);
                        break;
                    case ChequeTruncationRequestFilter.QuickCustomerSearhStreet:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Street) > 0);
                        break;
                    case ChequeTruncationRequestFilter.QuickCustomerSearchPostalCode:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.PostalCode) > 0);
                        break;
                    case ChequeTruncationRequestFilter.QuickCustomerSearchCity:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.City) > 0);
                        break;
                    case ChequeTruncationRequestFilter.QuickCustomerSearchEmail:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Email) > 0);
                        break;
                    case ChequeTruncationRequestFilter.QuickCustomerSearchLandLine:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.LandLine) > 0);
                        break;
                    case ChequeTruncationRequestFilter.QuickCustomerSearchMobileLine:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.MobileLine) > 0);
                        break;
                    case ChequeTruncationRequestFilter.QuickCustomerSearchMemberNumber:
                        int memberNumber = 0;
                        // Unlike the holder-number case, the stripped text also passes through
                        // ExtractNumbers before parsing. A failed parse again leaves the query
                        // unnarrowed by text.
                        if (!int.TryParse(text.StripPunctuation().ExtractNumbers(), out memberNumber))
                        {
                            break;
                        }

                        spec &= new DirectSpecification<ChequeTruncationRequest>(x => x.CustomerAccount.Customer.MemberNumber == memberNumber);
                        break;
                    // Uses the same parse-then-exact-match steps as the member number, compared
                    // with the customer's AccountNumber.
                    case ChequeTruncationRequestFilter.QuickCustomerSearchAccountNumber:
                        int accountNumber = 0;
                        if (!int.TryParse(text.StripPunctuation().ExtractNumbers(), out accountNumber))
                        {
                            break;
                        }

                        spec &= new DirectSpecification<ChequeTruncationRequest>(x => x.CustomerAccount.Customer.AccountNumber == accountNumber);
                        break;
                    case ChequeTruncationRequestFilter.QuickCustomerSearchPersonalFileNumber:
                        // The file-number and reference filters below use the same PATINDEX test
                        // as the other text columns, reached through the customer.
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalFileNumber) > 0);
                        break;
                    case ChequeTruncationRequestFilter.QuickCustomerSearchReference1:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;
                    case ChequeTruncationRequestFilter.QuickCustomerSearchReference2:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;
                    case ChequeTruncationRequestFilter.QuickCustomerSearchReference3:
                        spec &= new DirectSpecification<ChequeTruncationRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0);
                        break;
                    // Reached by undefined filter codes; the spec keeps only the status and date
                    // conditions.
                    default:
                        break;
                }
            }

            // Callers receive a spec that has the status and date conditions plus at most one text
            // condition.
            return spec;
        }
    }
}
