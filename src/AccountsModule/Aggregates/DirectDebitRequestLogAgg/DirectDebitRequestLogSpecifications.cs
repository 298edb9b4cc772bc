/*
 * Builds query specifications over DirectDebitRequestLog records for LINQ to Entities queries.
 * DefaultSpec gives an unfiltered base, while DirectDebitRequestLogesWithStatusDateAndFilter
 * always restricts CreatedDate to a range and then, when search text is given, adds at most one
 * more condition chosen by an integer cast to DirectDebitRequestLogFilter. Most text conditions
 * call SqlFunctions.PatIndex, which Entity Framework turns into SQL Server's PATINDEX, so these
 * specifications run only inside a database query and not against in-memory collections. A few
 * filters instead parse the text as a number and compare it exactly.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Data.Entity.SqlServer;
using Infrastructure.Crosscutting.Framework.Extensions;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DirectDebitRequestLogAgg
{
    public static class DirectDebitRequestLogSpecifications
    {
        /// <summary>
        /// Adds no condition, for callers that want every log record; a fresh TrueSpecification is
        /// returned on each call.
        /// </summary>
        public static Specification<DirectDebitRequestLog> DefaultSpec()
        {
            Specification<DirectDebitRequestLog> spec = new TrueSpecification<DirectDebitRequestLog>();

            return spec;
        }

        /// <summary>
        /// No condition here reads Status; the result depends on the CreatedDate range and,
        /// optionally, one field picked by directDebitRequestLogFilter.
        /// </summary>
        public static Specification<DirectDebitRequestLog> DirectDebitRequestLogesWithStatusDateAndFilter(DateTime startDate, DateTime endDate, string text, int directDebitRequestLogFilter)
        {
            // endDate goes through AdjustTimeSpan first, and the adjusted value becomes the
            // inclusive upper bound below.
            endDate = endDate.AdjustTimeSpan();
            // Both bounds are inclusive and apply to every result, whether or not a text condition
            // is added.
            Specification<DirectDebitRequestLog> spec = new DirectSpecification<DirectDebitRequestLog>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);

            // Null, empty or whitespace-only text skips the switch, so the filter selector is
            // ignored and only the date range applies.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The sanitised text, not the raw input, is the pattern every PatIndex case sends
                // to the database and the input the numeric cases parse.
                text = text.SanitizePatIndexInput();
                // One local per numeric case, each captured by its own lambda; each stays zero
                // unless its TryParse succeeds, and then no condition uses it.
                int number = 0;
                int memberNumber = 0;
                int accountNumber = 0;
                // The integer is cast with no range check; a value that matches none of the cases
                // lands in default and leaves the date-only specification.
                switch ((DirectDebitRequestLogFilter)directDebitRequestLogFilter)
                {

                    case DirectDebitRequestLogFilter.CollectionType:

                        // PatIndex gives the 1-based position of the first match of the pattern in
                        // the column, or 0 when there is none, so > 0 keeps rows containing the
                        // pattern; the other PatIndex cases follow this form on different columns.
                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.CollectionType) > 0);
                        break;
                    case DirectDebitRequestLogFilter.Inputter:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.Inputter) > 0);
                        break;

                    case DirectDebitRequestLogFilter.TransactionId:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.TransactionId) > 0);
                        break;

                    case DirectDebitRequestLogFilter.OriginatorAccount:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.OriginatorAccount) > 0);
                        break;

                    case DirectDebitRequestLogFilter.OriginatorBankCode:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.OriginatorBankCode) > 0);
                        break;

                    case DirectDebitRequestLogFilter.Reference:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.Reference) > 0);
                        break;

                    case DirectDebitRequestLogFilter.OriginatorCode:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.OriginatorCode) > 0);
                        break;

                    case DirectDebitRequestLogFilter.PayerAccountNo:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.PayerAccountNo) > 0);
                        break;

                    case DirectDebitRequestLogFilter.PayerBankCode:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.PayerBankCode) > 0);
                        break;

                    case DirectDebitRequestLogFilter.PayerBranchCode:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.PayerBranchCode) > 0);
                        break;

                    case DirectDebitRequestLogFilter.PayerMobileNumber:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.PayerMobileNumber) > 0);
                        break;


                    case DirectDebitRequestLogFilter.PayerName:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.PayerName) > 0);
                        break;

                    // Searches the same Reference column as the Reference case above, so both
                    // selectors give the same result.
                    case DirectDebitRequestLogFilter.Collection_Reference_Number:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.Reference) > 0);
                        break;

                    case DirectDebitRequestLogFilter.Policy1:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.Policy1) > 0);
                        break;

                    case DirectDebitRequestLogFilter.Policy2:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.Policy2) > 0);
                        break;

                    case DirectDebitRequestLogFilter.LoanRef:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.LoanRef) > 0);
                        break;

                    // Matches the customer's SerialNumber exactly rather than by pattern.
                    case DirectDebitRequestLogFilter.EmployerAccountNumber:

                        // Only a successful int parse adds the condition; text that does not
                        // parse, or that parses past int.MaxValue (2147483647), adds nothing, and
                        // the caller gets every log in the date range.
                        if (int.TryParse(text.StripPunctuation(), out number))
                        {
                            spec &= new DirectSpecification<DirectDebitRequestLog>(x => x.CustomerAccount.Customer.SerialNumber == number);
                        }
                        break;




                    case DirectDebitRequestLogFilter.CustomerPin:

                        // Customer-based cases navigate CustomerAccount.Customer, which Entity
                        // Framework turns into joins in the generated SQL, so only logs with a
                        // linked account can match them.
                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case DirectDebitRequestLogFilter.IndividualFirstName:

                        // The Individual, NonIndividual and Address cases each search one column
                        // of the customer's nested details with the same PatIndex test.
                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0);
                        break;

                    case DirectDebitRequestLogFilter.IndividualLastName:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0);
                        break;

                    case DirectDebitRequestLogFilter.IndividualIdentityCardNumber:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0);
                        break;

                    case DirectDebitRequestLogFilter.NonIndividualDescription:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.Description) > 0);
                        break;

                    case DirectDebitRequestLogFilter.NonIndividualRegistrationNumber:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;

                    case DirectDebitRequestLogFilter.AddressAddressLine1:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine1) > 0);
                        break;

                    case DirectDebitRequestLogFilter.AddressAddressLine2:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine2) > 0);
                        break;

                    case DirectDebitRequestLogFilter.AddressStreet:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Street) > 0);
                        break;

                    case DirectDebitRequestLogFilter.AddressPostalCode:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.PostalCode) > 0);
                        break;

                    case DirectDebitRequestLogFilter.AddressCity:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.City) > 0);
                        break;

                    case DirectDebitRequestLogFilter.AddressEmail:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Email) > 0);
                        break;

                    case DirectDebitRequestLogFilter.AddressLandLine:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.LandLine) > 0);
                        break;

                    case DirectDebitRequestLogFilter.AddressMobileLine:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.MobileLine) > 0);
                        break;

                    case DirectDebitRequestLogFilter.CustomerMemberNumber:

                        // Unlike EmployerAccountNumber, the text also goes through ExtractNumbers
                        // before parsing, and the result must equal MemberNumber exactly, so
                        // cleaned text of 1234 matches member number 1234 but not 12345.
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out memberNumber))
                        {
                            spec &= new DirectSpecification<DirectDebitRequestLog>(x => x.CustomerAccount.Customer.MemberNumber == memberNumber);
                        }

                        break;

                    case DirectDebitRequestLogFilter.CustomerAccountNumber:

                        // Same parse-then-exact-match rule as the member number case, compared
                        // against the customer's AccountNumber; a failed parse adds no condition.
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out accountNumber))
                        {
                            spec &= new DirectSpecification<DirectDebitRequestLog>(x => x.CustomerAccount.Customer.AccountNumber == accountNumber);
                        }

                        break;

                    case DirectDebitRequestLogFilter.CustomerPersonalFileNumber:

                        // The personal file number and the three reference cases go back to
                        // PatIndex pattern matching on the customer's string columns.
                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalFileNumber) > 0);
                        break;

                    case DirectDebitRequestLogFilter.CustomerReference1:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;

                    case DirectDebitRequestLogFilter.CustomerReference2:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;

                    case DirectDebitRequestLogFilter.CustomerReference3:

                        spec &= new DirectSpecification<DirectDebitRequestLog>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0);
                        break;


                    // Unhandled selectors fall here and keep the date range alone.
                    default:
                        break;
                }
            }

            // The returned specification is the date range plus at most one condition, since every
            // case adds one or none.
            return spec;
        }
    }
}
