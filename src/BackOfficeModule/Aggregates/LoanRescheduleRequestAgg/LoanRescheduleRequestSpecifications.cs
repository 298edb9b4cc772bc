/*
 * Builds specifications that filter LoanRescheduleRequest rows for searches. Each method starts
 * from an inclusive CreatedDate window and an exact Status match. It then ANDs on an optional text
 * condition whose target column is picked by the customerFilter value, and the second method also
 * ANDs on an OR group of branch ids. Text conditions use SqlFunctions.PatIndex, which Entity
 * Framework translates to SQL Server PATINDEX, so they can only be evaluated as a database query,
 * not in memory. Both methods carry the same switch, so a change to one case must be repeated in
 * the other.
 */
using System;
using System.Data.Entity.SqlServer;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using Infrastructure.Crosscutting.Framework.Extensions;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRescheduleRequestAgg
{
    public static class LoanRescheduleRequestSpecifications
    {
        /// <summary>
        /// Null or whitespace text, or a filter value with no case below, leaves only the date and
        /// status test.
        /// </summary>
        public static Specification<LoanRescheduleRequest> LoanRescheduleRequestWithStatusAndFullText(DateTime startDate, DateTime endDate, int status, string text, int customerFilter)
        {
            // The upper bound compared below is the AdjustTimeSpan result, not the caller's raw
            // endDate.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            // Both date bounds are inclusive. Every later condition is ANDed onto this base, so no
            // text filter can widen the result beyond it.
            Specification<LoanRescheduleRequest> spec = new DirectSpecification<LoanRescheduleRequest>(x => (x.CreatedDate >= startDate) && (x.CreatedDate <= endDate) && x.Status == status);

            // Null, empty or whitespace text skips the whole block, so such input adds no text
            // condition.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Every case uses the SanitizePatIndexInput result. The lambdas capture the
                // variable text, and since it is not reassigned after the switch, each one sees
                // its final value.
                text = text.SanitizePatIndexInput();

                // The int is cast straight to CustomerFilter. A value naming no member, or a
                // member without a case here, reaches default and adds nothing.
                switch ((CustomerFilter)customerFilter)
                {
                    case CustomerFilter.AccountNumber:
                        // Only this case rewrites text with ExtactAccountNumber. The rewritten
                        // value is also the pattern used by the Reference1 fallback.
                        text = text.ExtactAccountNumber();
                        int customerSerialNumber = 0;
                        // TryParse on the StripPunctuation result picks an exact numeric match or
                        // a pattern search. If that result is "1234", the query requires
                        // AccountNumber == 1234. Text that does not parse, including digit runs
                        // above Int32.MaxValue, is searched for in Reference1 instead.
                        if (Int32.TryParse(text.StripPunctuation(), out customerSerialNumber))
                            spec &= new DirectSpecification<LoanRescheduleRequest>(x => x.CustomerAccount.Customer.AccountNumber == customerSerialNumber);
                        else
                            spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;
                    // Mirrors the account-number case without the ExtactAccountNumber step. A
                    // parsable value must equal MemberNumber exactly; anything else is searched
                    // for in Reference2.
                    case CustomerFilter.MemberNumber:
                        int customerMemberNumber = 0;
                        if (Int32.TryParse(text.StripPunctuation(), out customerMemberNumber))
                            spec &= new DirectSpecification<LoanRescheduleRequest>(x => x.CustomerAccount.Customer.MemberNumber == customerMemberNumber);
                        else
                            spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;
                    // Each remaining case adds one PATINDEX test on a single column. PATINDEX
                    // returns the 1-based position of the first match, or 0 when there is none, so
                    // "> 0" keeps rows where the pattern occurs. A NULL column yields NULL, so
                    // that row is dropped.
                    case CustomerFilter.PersonalIdentificationNumber:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case CustomerFilter.IndividualName:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0);
                        break;
                    case CustomerFilter.IndividualLastName:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0);
                        break;
                    case CustomerFilter.IndividualIdentityCardNumber:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    // When a customer has no NonIndividual data, these columns are NULL in SQL and
                    // such rows never match; the same holds for the Individual cases above.
                    case CustomerFilter.NonIndividualDescription:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.Description) > 0);
                        break;
                    case CustomerFilter.NonIndividualRegistrationNumber:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case CustomerFilter.AddressAddressLine1:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine1) > 0);
                        break;
                    case CustomerFilter.AddressAddressLine2:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine2) > 0);
                        break;
                    case CustomerFilter.AddressStreet:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Street) > 0);
                        break;
                    case CustomerFilter.AddressPostalCode:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.PostalCode) > 0);
                        break;
                    case CustomerFilter.AddressCity:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.City) > 0);
                        break;
                    case CustomerFilter.AddressEmail:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Email) > 0);
                        break;
                    case CustomerFilter.AddressLandLine:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.LandLine) > 0);
                        break;
                    case CustomerFilter.AddressMobileLine:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.MobileLine) > 0);
                        break;
                    // Reference1 and Reference2 are also the fallback columns of the
                    // account-number and member-number cases, so for non-numeric text those cases
                    // can return the same rows as these.
                    case CustomerFilter.CustomerReference1:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;
                    case CustomerFilter.CustomerReference2:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;
                    case CustomerFilter.CustomerReference3:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0);
                        break;
                    // Matches text against the branch Description, not BranchId. The id-based
                    // restriction is the branchIds parameter of the second method.
                    case CustomerFilter.Branch:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.Branch.Description) > 0);
                        break;
                    // The text is ignored here, leaving the date and status test unchanged.
                    default:
                        break;
                }
            }

            return spec;
        }

        /// <summary>
        /// Same as the method above, but also restricted to requests whose BranchId equals any of
        /// branchIds. Null or an empty array adds no branch restriction, and the method then
        /// behaves exactly like the one above.
        /// </summary>
        public static Specification<LoanRescheduleRequest> LoanRescheduleRequestWithStatusAndFullTextAndBranches(DateTime startDate, DateTime endDate, int status, string text, int customerFilter, params Guid[] branchIds)
        {
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<LoanRescheduleRequest> spec = new DirectSpecification<LoanRescheduleRequest>(x => (x.CreatedDate >= startDate) && (x.CreatedDate <= endDate) && x.Status == status);

            // Holds one equality specification per id so that they can be ORed together below.
            List<Specification<LoanRescheduleRequest>> branchSpecs = new List<Specification<LoanRescheduleRequest>>();

            if (branchIds != null)
            {
                // Each lambda gets its own branchId parameter, so every specification captures a
                // different id. Duplicate ids only add redundant OR terms.
                Array.ForEach(branchIds, branchId =>
                {
                    DirectSpecification<LoanRescheduleRequest> theSpec = new DirectSpecification<LoanRescheduleRequest>(x => x.BranchId == branchId);
                    branchSpecs.Add(theSpec);
                });

                // Required because branchSpecs[0] seeds the fold below.
                if (branchSpecs.Any())
                {
                    Specification<LoanRescheduleRequest> combineSpec = branchSpecs[0];

                    // Folds the rest with OR: ids A, B and C give ((A or B) or C). That group is
                    // then ANDed onto the base as a single unit, so the branch choice never widens
                    // the date or status test.
                    for (int cc = 1; cc < branchSpecs.Count; cc++)
                    {
                        combineSpec |= branchSpecs[cc];
                    }

                    spec &= combineSpec;
                }
            }

            // From here on, text handling matches the first method case for case.
            if (!string.IsNullOrWhiteSpace(text))
            {
                text = text.SanitizePatIndexInput();

                switch ((CustomerFilter)customerFilter)
                {
                    case CustomerFilter.AccountNumber:
                        text = text.ExtactAccountNumber();
                        int customerSerialNumber = 0;
                        if (Int32.TryParse(text.StripPunctuation(), out customerSerialNumber))
                            spec &= new DirectSpecification<LoanRescheduleRequest>(x => x.CustomerAccount.Customer.AccountNumber == customerSerialNumber);
                        else
                            spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;
                    // A parsable member number is matched exactly; anything else is searched for
                    // in Reference2 using the sanitised text.
                    case CustomerFilter.MemberNumber:
                        int customerMemberNumber = 0;
                        if (Int32.TryParse(text.StripPunctuation(), out customerMemberNumber))
                            spec &= new DirectSpecification<LoanRescheduleRequest>(x => x.CustomerAccount.Customer.MemberNumber == customerMemberNumber);
                        else
                            spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;
                    case CustomerFilter.PersonalIdentificationNumber:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case CustomerFilter.IndividualName:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0);
                        break;
                    case CustomerFilter.IndividualLastName:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0);
                        break;
                    case CustomerFilter.IndividualIdentityCardNumber:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case CustomerFilter.NonIndividualDescription:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.Description) > 0);
                        break;
                    case CustomerFilter.NonIndividualRegistrationNumber:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case CustomerFilter.AddressAddressLine1:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine1) > 0);
                        break;
                    case CustomerFilter.AddressAddressLine2:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine2) > 0);
                        break;
                    case CustomerFilter.AddressStreet:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Street) > 0);
                        break;
                    case CustomerFilter.AddressPostalCode:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.PostalCode) > 0);
                        break;
                    case CustomerFilter.AddressCity:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.City) > 0);
                        break;
                    case CustomerFilter.AddressEmail:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Email) > 0);
                        break;
                    case CustomerFilter.AddressLandLine:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.LandLine) > 0);
                        break;
                    case CustomerFilter.AddressMobileLine:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.MobileLine) > 0);
                        break;
                    case CustomerFilter.CustomerReference1:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;
                    case CustomerFilter.CustomerReference2:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;
                    case CustomerFilter.CustomerReference3:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0);
                        break;
                    // With branchIds given, a row must pass both the id group and this Description
                    // text match.
                    case CustomerFilter.Branch:
                        spec &= new DirectSpecification<LoanRescheduleRequest>(c => SqlFunctions.PatIndex(text, c.Branch.Description) > 0);
                        break;
                    // An unmatched filter value leaves only the date, status and branch
                    // conditions.
                    default:
                        break;
                }
            }

            // The result joins the date and status test, the branch group and the text condition
            // with AND.
            return spec;
        }
    }
}
