/*
 * Builds Entity Framework query specifications for debit card registers. Two are exact lookups by
 * card type and card number, one across all accounts and one scoped to a single account. The third
 * is a free-text search in which a filter code picks which customer, address or card column is
 * matched. The search starts from an always-true specification and ANDs at most one extra
 * condition onto it, so blank text, an unknown filter code or a number that fails to parse returns
 * every register. The SqlFunctions.PatIndex conditions only work when Entity Framework translates
 * the expression for SQL Server; calling them in memory throws.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Linq.Expressions;
using System.Data.Entity;
using System.Data.Entity.SqlServer;
using Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelServiceEnquiryAgg;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DebitCardRegisterAgg
{
    public static class DebitCardRegisterSpecifications
    {
        /// <summary>
        /// Matches every register and serves as the neutral starting point that other conditions
        /// are ANDed onto.
        /// </summary>
        public static Specification<DebitCardRegister> DefaultSpec()
        {
            Specification<DebitCardRegister> result = new TrueSpecification<DebitCardRegister>();

            return result;
        }

        /// <summary>
        /// Requires an exact match on both card type and the full card number across all accounts,
        /// and excludes rows whose Status is 3; a partial number finds nothing.
        /// </summary>
        public static Specification<DebitCardRegister> ActionableDebitCardRegisterWithCardTypeAndCardNumber(int cardType, string cardNumber)
        {
            Specification<DebitCardRegister> result = new DirectSpecification<DebitCardRegister>(c => c.CardType == cardType && c.PrimaryAccountNumber == cardNumber 
                && c.Status != 3);

            return result;


        }

        /// <summary>
        /// debitCardRegisterFilter is cast to DebitCardRegisterFilter and selects the single column
        /// searched for the text; at most one condition is added to the default specification.
        /// </summary>
        public static Specification<DebitCardRegister> DebitCardRegisterFullText(string text, int debitCardRegisterFilter)
        {
            Specification<DebitCardRegister> spec = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text))
            {
                // The text is sanitized before any case uses it, and the lambdas below capture
                // this sanitized value.
                text = text.SanitizePatIndexInput();

                switch ((DebitCardRegisterFilter)debitCardRegisterFilter)
                {
                    case DebitCardRegisterFilter.Number:
                        // Number compares the customer's SerialNumber exactly. If the stripped
                        // text parses to 42, only registers whose customer has serial 42 remain.
                        // Text that fails to parse, including values beyond the int range, adds no
                        // filter, so every register matches.
                        int number = 0;
                        bool res = int.TryParse(text.StripPunctuation(), out number);
                        if (res)
                        {
                            spec &= new DirectSpecification<DebitCardRegister>(x => x.CustomerAccount.Customer.SerialNumber == number);
                        }

                        break;
                    case DebitCardRegisterFilter.PersonalIdentificationNumber:
                        // PATINDEX returns the 1-based position of the pattern in the column, or 0
                        // when the pattern is absent, so > 0 means found. It matches the pattern
                        // against the whole value, so whether this acts as a substring search
                        // depends on % wildcards in the sanitized text. A NULL column yields NULL,
                        // and the row is dropped.
                        spec &= new DirectSpecification<DebitCardRegister>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalIdentificationNumber) > 0);
                        break;

                    case DebitCardRegisterFilter.FirstName:
                        // FirstName, LastName and IdentityCardNumber read the customer's
                        // Individual details, while Name and RegistrationNumber read
                        // NonIndividual; a customer without a value in the chosen column cannot
                        // match.
                        spec &= new DirectSpecification<DebitCardRegister>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0);
                        break;

                    case DebitCardRegisterFilter.LastName:
                        spec &= new DirectSpecification<DebitCardRegister>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0);
                        break;

                    case DebitCardRegisterFilter.IdentityCardNumber:
                        spec &= new DirectSpecification<DebitCardRegister>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0);
                        break;

                    case DebitCardRegisterFilter.Name:
                        spec &= new DirectSpecification<DebitCardRegister>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.Description) > 0);
                        break;

                    case DebitCardRegisterFilter.RegistrationNumber:
                        spec &= new DirectSpecification<DebitCardRegister>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;

                    case DebitCardRegisterFilter.AddressLine1:
                        // Each address case applies the same PATINDEX test to one column of the
                        // customer's Address.
                        spec &= new DirectSpecification<DebitCardRegister>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine1) > 0);
                        break;

                    case DebitCardRegisterFilter.AddressLine2:
                        spec &= new DirectSpecification<DebitCardRegister>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine2) > 0);
                        break;

                    case DebitCardRegisterFilter.Street:
                        spec &= new DirectSpecification<DebitCardRegister>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Street) > 0);
                        break;

                    case DebitCardRegisterFilter.PostalCode:
                        spec &= new DirectSpecification<DebitCardRegister>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.PostalCode) > 0);
                        break;

                    case DebitCardRegisterFilter.City:
                        spec &= new DirectSpecification<DebitCardRegister>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.City) > 0);
                        break;

                    case DebitCardRegisterFilter.Email:
                        spec &= new DirectSpecification<DebitCardRegister>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Email) > 0);
                        break;

                    case DebitCardRegisterFilter.LandLine:
                        spec &= new DirectSpecification<DebitCardRegister>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.LandLine) > 0);
                        break;

                    case DebitCardRegisterFilter.MobileLine:
                        spec &= new DirectSpecification<DebitCardRegister>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.MobileLine) > 0);
                        break;

                    case DebitCardRegisterFilter.Reference1:
                        spec &= new DirectSpecification<DebitCardRegister>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;

                    case DebitCardRegisterFilter.Reference2:
                        spec &= new DirectSpecification<DebitCardRegister>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;

                    case DebitCardRegisterFilter.Reference3:
                        spec &= new DirectSpecification<DebitCardRegister>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0);
                        break;

                    case DebitCardRegisterFilter.CardNumber:
                        // CardNumber pattern-matches this register's own PrimaryAccountNumber,
                        // unlike the exact lookups, and Other searches its Remarks.
                        spec &= new DirectSpecification<DebitCardRegister>(c => SqlFunctions.PatIndex(text, c.PrimaryAccountNumber) > 0);
                        break;
                    case DebitCardRegisterFilter.Other:
                        spec &= new DirectSpecification<DebitCardRegister>(c => SqlFunctions.PatIndex(text, c.Remarks) > 0);
                        break;
                    // An int that maps to no named filter adds nothing, so the search returns all
                    // registers.
                    default:
                        break; //do nothing
                }
            }

            return spec;


        }

        /// <summary>
        /// Requires an exact match scoped to one account by id; unlike
        /// ActionableDebitCardRegisterWithCardTypeAndCardNumber, it keeps rows of every Status.
        /// </summary>
        public static Specification<DebitCardRegister> DebitCardRegisterWithCustomerAccountIdAndCardTypeAndCardNumber(Guid customerAccountId, int cardType, string cardNumber)
        {
            Specification<DebitCardRegister> result = new DirectSpecification<DebitCardRegister>(c => c.CustomerAccountId == customerAccountId && c.CardType == cardType && c.PrimaryAccountNumber == cardNumber);

            return result;


        }
    }
}
