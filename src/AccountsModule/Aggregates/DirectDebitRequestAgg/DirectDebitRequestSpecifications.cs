/*
 * Builds the Entity Framework query specification used to search direct debit requests. It starts
 * with a base condition on status and an inclusive CreatedDate range, then adds at most one text
 * condition chosen by a filter code. A text condition either runs SQL Server PATINDEX against a
 * request or customer column, or parses the text to an int and compares a customer number exactly.
 * Blank text, an unknown filter code or unparseable numeric text leaves only the base condition.
 * The PatIndex parts work only when Entity Framework translates the expression; evaluating them in
 * memory throws.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Linq.Expressions;
using System.Data.Entity;
using System.Data.Entity.SqlServer;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DirectDebitRequestAgg
{
    public static class DirectDebitRequestSpecifications
    {
        /// <summary>
        /// An always-true specification; the search below does not use it and starts from the
        /// status and date condition instead.
        /// </summary>
        public static Specification<DirectDebitRequest> DefaultSpec()
        {
            Specification<DirectDebitRequest> result = new TrueSpecification<DirectDebitRequest>();

            return result;
        }

        /// <summary>
        /// status, startDate and endDate always constrain the result, even when text is blank;
        /// directDebitRequestFilter is cast to DirectDebitRequestFilter to pick the searched
        /// column.
        /// </summary>
        public static Specification<DirectDebitRequest> DirectDebitRequestesWithStatusDateAndFilter(int status, DateTime startDate, DateTime endDate, string text, int directDebitRequestFilter)
        {
            // endDate goes through AdjustTimeSpan before serving as the inclusive upper bound on
            // CreatedDate, and the lambda captures the adjusted value.
            endDate = endDate.AdjustTimeSpan();

            // All three parts must hold, so a request created outside startDate to endDate, or
            // with another status, is excluded whatever the text.
            Specification<DirectDebitRequest> result = new DirectSpecification<DirectDebitRequest>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);

            if (!string.IsNullOrWhiteSpace(text))
            {
                // Sanitizing happens once, before the switch, so both the PATINDEX patterns and
                // the numeric parsing see the sanitized text.
                text = text.SanitizePatIndexInput();

                switch ((DirectDebitRequestFilter)directDebitRequestFilter)
                {
                    case DirectDebitRequestFilter.ReferenceNumber:
                        // PATINDEX gives the 1-based position of the pattern in the column, or 0,
                        // so > 0 means a match. The pattern must match the whole value, so partial
                        // matches rely on % wildcards in the sanitized text, and NULL columns
                        // never match.
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.RefNumber) > 0);
                        break;

                    case DirectDebitRequestFilter.DRAccount:
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.DRAccount) > 0);
                        break;

                    case DirectDebitRequestFilter.CRAccount:
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.CRAccount) > 0);
                        break;

                    case DirectDebitRequestFilter.PolicyNo:
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.PolicyNo) > 0);
                        break;

                    case DirectDebitRequestFilter.SubscriberRefNumber:
                        // All sections of a switch share one scope for locals, so each numeric
                        // case declares its own names: number, memberNumber, accountNumber and
                        // their result flags.
                        int number;
                        // SubscriberRefNumber compares the customer's SerialNumber exactly. If the
                        // stripped text does not parse, for example because it exceeds
                        // int.MaxValue, no condition is added and only the base filter applies.
                        bool res = int.TryParse(text.StripPunctuation(), out number);
                        if (res)
                        {
                            result = result & new DirectSpecification<DirectDebitRequest>(x => x.CustomerAccount.Customer.SerialNumber == number);
                        }

                        break;
                    case DirectDebitRequestFilter.SubscriberID:
                        // The Subscriber cases search the customer's PersonalIdentificationNumber
                        // and the Individual first name, last name and IdentityCardNumber, while
                        // the NonIndividual cases search NonIndividual Description and
                        // RegistrationNumber.
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalIdentificationNumber) > 0);
                        break;

                    case DirectDebitRequestFilter.SubscriberName:
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0);
                        break;

                    case DirectDebitRequestFilter.SubscriberSurname:
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0);
                        break;

                    case DirectDebitRequestFilter.SubscriberNIC:
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0);
                        break;

                    case DirectDebitRequestFilter.NonIndividualName:
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.Description) > 0);
                        break;

                    case DirectDebitRequestFilter.NonIndividualRegNumber:
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;

                    case DirectDebitRequestFilter.Address1:
                        // Each address case reads one column of the customer's Address; Mobile
                        // maps to its MobileLine column.
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine1) > 0);
                        break;

                    case DirectDebitRequestFilter.Address2:
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine2) > 0);
                        break;

                    case DirectDebitRequestFilter.Street:
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Street) > 0);
                        break;

                    case DirectDebitRequestFilter.PostalCode:
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.PostalCode) > 0);
                        break;

                    case DirectDebitRequestFilter.City:
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.City) > 0);
                        break;

                    case DirectDebitRequestFilter.Email:
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Email) > 0);
                        break;

                    case DirectDebitRequestFilter.LandLine:
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.LandLine) > 0);
                        break;

                    case DirectDebitRequestFilter.Mobile:
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.MobileLine) > 0);
                        break;

                    case DirectDebitRequestFilter.MemberNumber:
                        int memberNumber = 0;
                        // Unlike SubscriberRefNumber, member and account numbers also pass through
                        // ExtractNumbers before parsing; here the result is compared exactly to
                        // the customer's MemberNumber.
                        string noPunct = text.StripPunctuation();
                        string land = noPunct.ExtractNumbers();

                        // A failed parse, such as empty text or a value above int.MaxValue, adds
                        // no condition.
                        bool res2 = int.TryParse(land, out memberNumber);
                        if (res2)
                        {
                            result = result & new DirectSpecification<DirectDebitRequest>(x => x.CustomerAccount.Customer.MemberNumber == memberNumber);
                        }

                        break;

                    // CustomerAccount filters on the customer's AccountNumber, parsed the same way
                    // as MemberNumber. If the extracted digits parse to 1005, only requests whose
                    // customer has AccountNumber 1005 remain.
                    case DirectDebitRequestFilter.CustomerAccount:
                        int accountNumber = 0;
                        string noPunct2 = text.StripPunctuation();
                        string land2 = noPunct2.ExtractNumbers();

                        bool res3 = int.TryParse(land2, out accountNumber);
                        if (res3)
                        {
                            result = result & new DirectSpecification<DirectDebitRequest>(x => x.CustomerAccount.Customer.AccountNumber == accountNumber);
                        }

                        break;

                    case DirectDebitRequestFilter.PersonalFileNumber:
                        // PersonalFileNumber and the three Reference cases use the same PATINDEX
                        // test on customer columns.
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalFileNumber) > 0);
                        break;

                    case DirectDebitRequestFilter.Reference1:
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;

                    case DirectDebitRequestFilter.Reference2:
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;

                    case DirectDebitRequestFilter.Reference3:
                        result = result & new DirectSpecification<DirectDebitRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0);
                        break;
                    // A filter code with no named case adds nothing, so the search returns every
                    // request that meets the status and date condition.
                    default:
                        break; //do nothing
                }
            }


            return result;
        }
    }
}
