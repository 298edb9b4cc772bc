/*
 * Builds query specifications that select BankToBankRequestEntry records. The detailed overload
 * always matches on parent request id and status. When search text is given, it ANDs on one more
 * condition chosen by a filter code. Most of those conditions are SQL Server PATINDEX matches,
 * written through SqlFunctions so Entity Framework can translate them to SQL, against a customer
 * field or the chart-of-account name. A shorter overload matches on the request id alone, and
 * DefaultSpec matches every entry.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Data.Entity.SqlServer;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BankToBankRequestEntryAgg
{
    public static class BankToBankRequestEntrySpecifications
    {
        /// <summary>
        /// TrueSpecification accepts every entry, giving an unfiltered query.
        /// </summary>
        public static Specification<BankToBankRequestEntry> DefaultSpec()
        {
            Specification<BankToBankRequestEntry> specification = new TrueSpecification<BankToBankRequestEntry>();

            return specification;
        }

        /// <summary>
        /// Null, empty or whitespace text skips the switch. For example, text "  " returns only the
        /// id-and-status condition. The filter arrives as an int and is cast to the enum. A value
        /// that matches no case falls to default and also leaves the base condition alone.
        /// </summary>
        public static Specification<BankToBankRequestEntry> BankToBankRequestEntryWithBankToBankRequestId(Guid bankToBankRequestId, int status, string text, int bankToBankRequestEntryFilter)
        {
            Specification<BankToBankRequestEntry> specification = new DirectSpecification<BankToBankRequestEntry>(c => c.BankToBankRequestId == bankToBankRequestId && c.Status == status);

            if (!String.IsNullOrWhiteSpace(text))
            {
                // Sanitising happens once, before the switch, so every PATINDEX case uses the
                // processed text. The lambdas capture the variable after this reassignment.
                text = text.SanitizePatIndexInput();
                switch ((BankToBankRequestEntryFilter)bankToBankRequestEntryFilter)
                {
                    case BankToBankRequestEntryFilter.SerialNumber:
                        int serialNumber;
                        // Punctuation is stripped before parsing. If the result is not an integer
                        // or overflows int, no condition is added, and the search text has no
                        // effect.
                        if (int.TryParse(text.StripPunctuation(), out serialNumber))
                        {
                            specification &= new DirectSpecification<BankToBankRequestEntry>(c => c.CustomerAccount.Customer.SerialNumber == serialNumber);
                        }
                        break;
                    case BankToBankRequestEntryFilter.CI:
                        // PATINDEX returns the 1-based position of the pattern and 0 when it is
                        // absent, so "> 0" means found. A NULL column yields NULL, which fails the
                        // comparison and excludes the entry. These lambdas only work when Entity
                        // Framework translates them to SQL Server, not when evaluated in memory.
                        specification &= new DirectSpecification<BankToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case BankToBankRequestEntryFilter.FirstName:
                        // FirstName, LastName and IdentityCardNumber are read through the
                        // customer's Individual record.
                        specification &= new DirectSpecification<BankToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0);
                        break;
                    case BankToBankRequestEntryFilter.LastName:
                        specification &= new DirectSpecification<BankToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0);
                        break;
                    case BankToBankRequestEntryFilter.IdentityCardNumber:
                        specification &= new DirectSpecification<BankToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case BankToBankRequestEntryFilter.Description:
                        // Description and RegistrationNumber are read through the customer's
                        // NonIndividual record instead.
                        specification &= new DirectSpecification<BankToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.Description) > 0);
                        break;
                    case BankToBankRequestEntryFilter.RegistrationNumber:
                        specification &= new DirectSpecification<BankToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case BankToBankRequestEntryFilter.AddressLine1:
                        // The address filters from here to MobileLine all go through the
                        // customer's Address.
                        specification &= new DirectSpecification<BankToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine1) > 0);
                        break;
                    case BankToBankRequestEntryFilter.AddressLine2:
                        specification &= new DirectSpecification<BankToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine2) > 0);
                        break;
                    case BankToBankRequestEntryFilter.Street:
                        specification &= new DirectSpecification<BankToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Street) > 0);
                        break;
                    case BankToBankRequestEntryFilter.PostalCode:
                        specification &= new DirectSpecification<BankToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.PostalCode) > 0);
                        break;
                    case BankToBankRequestEntryFilter.City:
                        specification &= new DirectSpecification<BankToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.City) > 0);
                        break;
                    case BankToBankRequestEntryFilter.Email:
                        specification &= new DirectSpecification<BankToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Email) > 0);
                        break;
                    case BankToBankRequestEntryFilter.LandLine:
                        specification &= new DirectSpecification<BankToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.LandLine) > 0);
                        break;
                    case BankToBankRequestEntryFilter.MobileLine:
                        specification &= new DirectSpecification<BankToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.MobileLine) > 0);
                        break;
                    case BankToBankRequestEntryFilter.Reference1:
                        specification &= new DirectSpecification<BankToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;
                    case BankToBankRequestEntryFilter.Reference2:
                        specification &= new DirectSpecification<BankToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;
                    case BankToBankRequestEntryFilter.Reference3:
                        specification &= new DirectSpecification<BankToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0);
                        break;
                    case BankToBankRequestEntryFilter.AccountName:
                        // AccountName is the only filter that reads the entry's ChartOfAccount
                        // rather than its customer.
                        specification &= new DirectSpecification<BankToBankRequestEntry>(c => SqlFunctions.PatIndex(text, c.ChartOfAccount.AccountName) > 0);
                        break;
                    default:
                        break;
                }
            }

            return specification;
        }

        /// <summary>
        /// Applies no status check, so entries of every status under the given request match.
        /// </summary>
        public static Specification<BankToBankRequestEntry> BankToBankRequestEntryWithBankToBankRequestId(Guid bankToBankRequestId)
        {
            return new DirectSpecification<BankToBankRequestEntry>(x => x.BankToBankRequestId == bankToBankRequestId);
        }
    }
}
