/*
 * Builds query specifications for loan aging spool entries that are meant to run as SQL: the
 * PatIndex, DateDiff and GetDate calls from SqlFunctions only work inside a LINQ to Entities
 * query, not in memory. One overload filters by spool id alone. Another adds a status and a search
 * whose target column is chosen by a CustomerFilter value. A third picks recent entries whose
 * Status is 1.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Data.Entity.SqlServer;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanAgingSpoolEntryAgg
{
    public static class LoanAgingSpoolEntrySpecifications
    {
        /// <summary>
        /// Matches every entry and serves as the neutral starting point that later filters are
        /// ANDed onto.
        /// </summary>
        public static Specification<LoanAgingSpoolEntry> DefaultSpec()
        {
            Specification<LoanAgingSpoolEntry> specification = new TrueSpecification<LoanAgingSpoolEntry>();
            return specification;
        }

        /// <summary>
        /// Returns all entries when loanAgingSpoolId is Guid.Empty, otherwise only the entries of
        /// that spool.
        /// </summary>
        public static Specification<LoanAgingSpoolEntry> LoanAgingSpoolEntryWithLoanAgingSpoolId(
             Guid loanAgingSpoolId)
        {
            Specification<LoanAgingSpoolEntry> specification = DefaultSpec();

            if (loanAgingSpoolId != Guid.Empty)
            {
                var spec = new DirectSpecification<LoanAgingSpoolEntry>(c => c.LoanAgingSpoolId == loanAgingSpoolId);
                specification &= spec;
            }

            return specification;
        }

        /// <summary>
        /// Always restricts to one spool and one status. Unlike the single-argument overload,
        /// Guid.Empty is not skipped, so it matches only entries whose LoanAgingSpoolId is empty.
        /// Null or whitespace text, or a customerFilter with no case below, adds no further
        /// condition.
        /// </summary>
        public static Specification<LoanAgingSpoolEntry> LoanAgingSpoolEntryWithLoanAgingSpoolId(
            Guid loanAgingSpoolId, int status, string text, int customerFilter)
        {
            Specification<LoanAgingSpoolEntry> specification = new DirectSpecification<LoanAgingSpoolEntry>(
                c => c.LoanAgingSpoolId == loanAgingSpoolId && c.Status == status);

            if (!string.IsNullOrWhiteSpace(text))
            {
                // The text is sanitized once here, and the result is what every case below
                // captures, either for parsing or as the PATINDEX pattern.
                text = text.SanitizePatIndexInput();

                switch (customerFilter)
                {

                    // For a member-number search, if the cleaned digits parse as an int, for
                    // example 1045, only customers with MemberNumber 1045 match. If they do not
                    // parse, for example an empty result or a value above 2147483647, the search
                    // falls back to a pattern match on Reference2.
                    case (int)CustomerFilter.MemberNumber:
                        {
                            int memberNumber = 0;
                            if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out memberNumber))
                            {
                                specification &= new DirectSpecification<LoanAgingSpoolEntry>(x => x.CustomerAccount.Customer.MemberNumber == memberNumber);
                            }
                            else
                            {
                                // SQL Server PATINDEX returns the 1-based start of the first
                                // match, or 0 when there is none, so > 0 keeps rows whose column
                                // matches the pattern; a NULL column yields NULL and the row is
                                // dropped.
                                specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                   c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                            }

                            break;
                        }
                    case (int)CustomerFilter.AccountNumber:
                        {
                            // The text is overwritten with the result of ExtactAccountNumber
                            // before parsing, so the Reference1 fallback below searches with that
                            // value, not with the sanitized input.
                            text = text.ExtactAccountNumber();
                            int accountNumber = 0;
                            // Same rule as the member-number case: a parsable number gives an
                            // exact AccountNumber match, and anything else gives a Reference1
                            // pattern search.
                            if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out accountNumber))
                            {
                                specification &= new DirectSpecification<LoanAgingSpoolEntry>(x => x.CustomerAccount.Customer.AccountNumber == accountNumber);
                            }
                            else
                            {
                                specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                   c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                            }

                            break;
                        }
                    // The remaining cases each apply the same PATINDEX test to a single customer
                    // column, with no numeric parsing; the text is used exactly as sanitized.
                    case (int)CustomerFilter.PersonalIdentificationNumber:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalIdentificationNumber) > 0);
                        break;

                    // The name, identity card and Huduma cases reach through Customer.Individual,
                    // and the company and registration cases reach through Customer.NonIndividual,
                    // so a customer without that record cannot match.
                    case (int)CustomerFilter.FirstName:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0);
                        break;
                    case (int)CustomerFilter.LastName:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0);
                        break;
                    case (int)CustomerFilter.IDNumber:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case (int)CustomerFilter.CompanyName:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.Description) > 0);
                        break;
                    case (int)CustomerFilter.RcNumber:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    // Each address case searches one field of Customer.Address; TelephoneNumber
                    // looks in LandLine and PhoneNumber looks in MobileLine.
                    case (int)CustomerFilter.AddressLine1:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine1) > 0);
                        break;
                    case (int)CustomerFilter.AddressLine2:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine2) > 0);
                        break;
                    case (int)CustomerFilter.Street:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Street) > 0);
                        break;
                    case (int)CustomerFilter.PostalCode:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.PostalCode) > 0);
                        break;
                    case (int)CustomerFilter.City:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.City) > 0);
                        break;
                    case (int)CustomerFilter.EmailAddress:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Email) > 0);
                        break;
                    case (int)CustomerFilter.TelephoneNumber:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.LandLine) > 0);
                        break;
                    case (int)CustomerFilter.PhoneNumber:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.MobileLine) > 0);
                        break;
                    // PayrollNumber searches PersonalFileNumber rather than a field of the same
                    // name.
                    case (int)CustomerFilter.PayrollNumber:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalFileNumber) > 0);
                        break;

                    // Reference1 to Reference3 search the references directly; Reference1 and
                    // Reference2 are also the fallbacks of the account-number and member-number
                    // cases.
                    case (int)CustomerFilter.Reference1:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;
                    case (int)CustomerFilter.Reference2:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;
                    case (int)CustomerFilter.Reference3:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0);
                        break;
                    // The branch, electoral zone, employer, duty station and membership cases
                    // match on the Description of the linked record.
                    case (int)CustomerFilter.Branch:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Branch.Description) > 0);
                        break;
                    case (int)CustomerFilter.ElectoralZone:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.ElectoralZone.Description) > 0);
                        break;
                    case (int)CustomerFilter.HudumaNumber:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.HudumaNumber) > 0);
                        break;
                    case (int)CustomerFilter.Employer:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Employer.Description) > 0);
                        break;
                    case (int)CustomerFilter.DutyStation:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.DutyStation.Description) > 0);
                        break;
                    case (int)CustomerFilter.Membership:
                        specification &= new DirectSpecification<LoanAgingSpoolEntry>(
                                       c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.MembershipClass.Description) > 0);
                        break;

                    // An unknown filter value leaves only the spool and status conditions, so the
                    // search text is ignored.
                    default:
                        break;
                }

            }

            return specification;
        }

        /// <summary>
        /// Selects entries with Status 1 that were created within daysCap days. DATEDIFF with "DD"
        /// counts the calendar day boundaries crossed, not 24-hour spans: an entry created at 23:50
        /// and checked at 00:10 the next day counts as 1. With daysCap 0, only entries created on
        /// the server's current day match.
        /// </summary>
        public static Specification<LoanAgingSpoolEntry> QueableLoanAgingSpoolEntries(int daysCap)
        {
            // GETDATE reads the database server's clock, while the factory stamps CreatedDate from
            // the application's local clock, so the day count is taken against the server's date.
            return new DirectSpecification<LoanAgingSpoolEntry>(c => 
                SqlFunctions.DateDiff("DD",c.CreatedDate, SqlFunctions.GetDate())<=daysCap &&  c.Status == 1);
        }


    }
}
