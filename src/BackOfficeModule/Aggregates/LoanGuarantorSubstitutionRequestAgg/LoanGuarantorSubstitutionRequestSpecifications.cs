/*
 * Builds reusable query specifications for LoanGuarantorSubstitutionRequest records that callers
 * combine and hand to the repository layer for translation into SQL. Each factory starts from a
 * base specification, which is either one that matches everything or a created-date range
 * optionally tied to a status, and narrows it with the & operator. The full-text factories
 * sanitize the search text once, then pick a single customer or branch column from the
 * CustomerFilter value and match it with SqlFunctions.PatIndex or with exact numeric equality. The
 * branch-aware factory also ORs one equality check per branch id before the text filter is added.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Collections.Generic;
using System.Data.Entity.SqlServer;
using System.Linq;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanGuarantorSubstitutionRequestAgg
{
    /// <summary>
    /// Stateless factory methods only; every call builds a fresh specification tree, so callers may
    /// combine the results further with &amp; and | without affecting other callers.
    /// </summary>
    public static class LoanGuarantorSubstitutionRequestSpecifications
    {
        /// <summary>
        /// Seed specification that matches every request, so later conditions can be added with
        /// &amp;= without first checking whether a left operand exists.
        /// </summary>
        public static Specification<LoanGuarantorSubstitutionRequest> DefaultSpec()
        {
            Specification<LoanGuarantorSubstitutionRequest> spec = new TrueSpecification<LoanGuarantorSubstitutionRequest>();

            return spec;
        }

        /// <summary>
        /// Returns the interface type, unlike the other factories, so callers wanting to combine
        /// the result with the Specification operators only get them through the concrete type.
        /// </summary>
        public static ISpecification<LoanGuarantorSubstitutionRequest> LoanGuarantorSubstitutionRequestWithCustomerId(Guid customerId)
        {
            Specification<LoanGuarantorSubstitutionRequest> spec = DefaultSpec();

            // Guid.Empty means no customer filter, so the caller gets the match-everything seed
            // back and all requests are returned rather than none.
            if (customerId != Guid.Empty)
            {
                spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(x => x.CustomerId == customerId);
            }

            return spec;
        }

        /// <summary>
        /// Filters by created date, inclusive at both ends, and optionally by customer or branch
        /// text; status is not checked here, unlike the two WithStatus factories below.
        /// </summary>
        public static Specification<LoanGuarantorSubstitutionRequest> LoanGuarantorSubstitutionRequestFullText(DateTime startDate, DateTime endDate, string text, int customerFilter)
        {
            // endDate is passed through UberUtil.AdjustTimeSpan before it is captured in the range
            // lambda, so the adjusted value is the one compared with <= in SQL; startDate is used
            // unchanged.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            // The date range is the base condition; every text case is ANDed onto it, so a text
            // match outside the range is still excluded.
            Specification<LoanGuarantorSubstitutionRequest> spec = new DirectSpecification<LoanGuarantorSubstitutionRequest>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);

            // Null, empty or whitespace-only text adds no condition at all, leaving only the date
            // range.
            if (!String.IsNullOrWhiteSpace(text))
            {
                // Sanitized once, before the switch, so every case below, including the numeric
                // parses, works on the sanitized value.
                text = text.SanitizePatIndexInput();

                // The int is cast to CustomerFilter without validation; a value that matches none
                // of the cases adds no text condition, and the result is the same as passing no
                // text.
                switch ((CustomerFilter)customerFilter)
                {
                    case CustomerFilter.Account:
                        // Only the Account case reshapes the text with ExtactAccountNumber, and
                        // the reshaped value is also what the Reference1 fallback pattern searches
                        // for.
                        text = text.ExtactAccountNumber();
                        {
                            int customerSerialNumber = 0;

                            // If the stripped text parses as an int, for example "12345", the
                            // filter is exact equality AccountNumber == 12345. Otherwise,
                            // including text with letters or a number above int.MaxValue
                            // (2147483647), it falls back to a PatIndex search on
                            // Customer.Reference1. That fallback column is the same one the
                            // GroupName case uses.
                            if (int.TryParse(text.StripPunctuation(), out customerSerialNumber))
                                spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(x => x.Customer.AccountNumber == customerSerialNumber);
                            else
                                spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        }
                        break;

                    // Same parse-or-pattern rule as the Account case, but without
                    // ExtactAccountNumber; the numeric path compares MemberNumber and the fallback
                    // searches Customer.Reference2.
                    case CustomerFilter.MembershipNumber:
                        {
                            int customerMemberNumber = 0;

                            // The parsed value goes only into the equality lambda. The fallback
                            // uses the sanitized text itself, not the punctuation-stripped copy
                            // that was parsed.
                            if (int.TryParse(text.StripPunctuation(), out customerMemberNumber))
                                spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(x => x.Customer.MemberNumber == customerMemberNumber);
                            else
                                spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        }
                        break;

                    // PatIndex translates to SQL Server PATINDEX, which returns the 1-based
                    // position of the first match or 0 when there is none, so > 0 means the
                    // pattern was found anywhere in the column. Whether a plain word matches as a
                    // substring depends on the pattern that SanitizePatIndexInput produces.
                    case CustomerFilter.PersonalIdentificationNumber:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.PersonalIdentificationNumber) > 0);
                        break;

                    case CustomerFilter.FirstName:
                        // The remaining cases share one shape: a single PatIndex test against one
                        // customer column reached through a navigation property. Only the column
                        // differs, and no numeric parsing is tried.
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.FirstName) > 0);
                        break;

                    case CustomerFilter.LastName:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.LastName) > 0);
                        break;

                    case CustomerFilter.IdentityCardNumber:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.IdentityCardNumber) > 0);
                        break;

                    case CustomerFilter.BusinessName:
                        // Searches the NonIndividual description column; the Individual cases
                        // above search separate columns, so a name search only matches the kind of
                        // customer whose column holds the text.
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.Description) > 0);
                        break;

                    case CustomerFilter.RegistrationNumber:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;

                    case CustomerFilter.AddressLine1:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine1) > 0);
                        break;

                    case CustomerFilter.AddressLine2:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine2) > 0);
                        break;

                    case CustomerFilter.Street:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Street) > 0);
                        break;

                    case CustomerFilter.PostalCode:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.PostalCode) > 0);
                        break;

                    case CustomerFilter.City:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.City) > 0);
                        break;

                    case CustomerFilter.Email:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Email) > 0);
                        break;

                    case CustomerFilter.Landline:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.LandLine) > 0);
                        break;

                    case CustomerFilter.Mobileline:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.MobileLine) > 0);
                        break;

                    // GroupName searches Reference1, the same column as the Account fallback, so
                    // non-numeric Account text and GroupName text behave alike.
                    case CustomerFilter.GroupName:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;

                    // ClassificationA searches Reference2, the same column as the MembershipNumber
                    // fallback; ClassificationB below uses Reference3.
                    case CustomerFilter.ClassificationA:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;

                    case CustomerFilter.ClassificationB:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Reference3) > 0);
                        break;

                    // Matches the branch description text on the request's own Branch, not on the
                    // customer, and does not compare BranchId.
                    case CustomerFilter.Branch:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Branch.Description) > 0);
                        break;
                }
            }

            // The text lambdas capture the text variable itself, and it is not reassigned after
            // the switch, so the sanitized value is what reaches SQL when the query runs.
            return spec;
        }

        /// <summary>
        /// Date range plus exact status, with no text filter. The int status is compared directly
        /// with the Status column, so the caller must pass the stored numeric value.
        /// </summary>
        public static Specification<LoanGuarantorSubstitutionRequest> LoanGuarantorSubstitutionRequestWithDateRange(DateTime startDate, DateTime endDate, int status)
        {
            // Same end-date adjustment as the full-text factories, so the three factories that
            // take a date range treat endDate the same way.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            return new DirectSpecification<LoanGuarantorSubstitutionRequest>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);
        }


        /// <summary>
        /// Same as LoanGuarantorSubstitutionRequestFullText except that the base condition also
        /// requires Status == status; the switch below repeats that method's case list, so a change
        /// to one case list needs the same change in the others to keep results consistent.
        /// </summary>
        public static Specification<LoanGuarantorSubstitutionRequest> LoanGuarantorSubstitutionRequestWithStatusAndFullText(DateTime startDate, DateTime endDate, int status, string text, int customerFilter)
        {
            endDate = UberUtil.AdjustTimeSpan(endDate);

            // Status is part of the base condition, so every text case is further restricted to
            // that status.
            Specification<LoanGuarantorSubstitutionRequest> spec = new DirectSpecification<LoanGuarantorSubstitutionRequest>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);

            if (!String.IsNullOrWhiteSpace(text))
            {
                text = text.SanitizePatIndexInput();

                switch ((CustomerFilter)customerFilter)
                {
                    case CustomerFilter.Account:
                        // Account text is reshaped and then parsed as in the full-text factory
                        // above, with Reference1 as the non-numeric fallback.
                        text = text.ExtactAccountNumber();

                        {
                            int customerSerialNumber = 0;

                            if (int.TryParse(text.StripPunctuation(), out customerSerialNumber))
                                spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(x => x.Customer.AccountNumber == customerSerialNumber);
                            else
                                spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        }

                        break;

                    case CustomerFilter.MembershipNumber:
                        {
                            int customerMemberNumber = 0;

                            // Parse failure, including overflow past int.MaxValue, falls back to a
                            // PatIndex search on Reference2 with the sanitized text.
                            if (int.TryParse(text.StripPunctuation(), out customerMemberNumber))
                                spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(x => x.Customer.MemberNumber == customerMemberNumber);
                            else
                                spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        }

                        break;

                    case CustomerFilter.PersonalIdentificationNumber:
                        // From here the cases repeat the full-text factory's one-column PatIndex
                        // mapping unchanged.
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.PersonalIdentificationNumber) > 0);
                        break;

                    case CustomerFilter.FirstName:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.FirstName) > 0);
                        break;

                    case CustomerFilter.LastName:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.LastName) > 0);
                        break;

                    case CustomerFilter.IdentityCardNumber:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.IdentityCardNumber) > 0);
                        break;

                    case CustomerFilter.BusinessName:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.Description) > 0);
                        break;

                    case CustomerFilter.RegistrationNumber:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;

                    case CustomerFilter.AddressLine1:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine1) > 0);
                        break;

                    case CustomerFilter.AddressLine2:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine2) > 0);
                        break;

                    case CustomerFilter.Street:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Street) > 0);
                        break;

                    case CustomerFilter.PostalCode:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.PostalCode) > 0);
                        break;

                    case CustomerFilter.City:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.City) > 0);
                        break;

                    case CustomerFilter.Email:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Email) > 0);
                        break;

                    case CustomerFilter.Landline:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.LandLine) > 0);
                        break;

                    case CustomerFilter.Mobileline:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.MobileLine) > 0);
                        break;

                    case CustomerFilter.GroupName:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;

                    case CustomerFilter.ClassificationA:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;

                    case CustomerFilter.ClassificationB:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Reference3) > 0);
                        break;

                    case CustomerFilter.Branch:
                        // Text search on the branch description; this is independent of the
                        // BranchId filtering that only the next factory applies.
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Branch.Description) > 0);
                        break;
                }
            }

            return spec;
        }

        /// <summary>
        /// Adds an optional branch restriction to the status and text search. The request must
        /// belong to one of the given branch ids, and the branch condition is ANDed in before any
        /// text condition.
        /// </summary>
        public static Specification<LoanGuarantorSubstitutionRequest> LoanGuarantorSubstitutionRequestWithStatusAndFullTextAndBranches(DateTime startDate, DateTime endDate, int status, string text, int customerFilter, params Guid[] branchIds)
        {
            // Adjusted exactly as in the other date-range factories before capture.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<LoanGuarantorSubstitutionRequest> spec = new DirectSpecification<LoanGuarantorSubstitutionRequest>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);
            // Collects one equality specification per id so they can be folded into a single OR
            // chain.
            List<Specification<LoanGuarantorSubstitutionRequest>> branchSpecs = new List<Specification<LoanGuarantorSubstitutionRequest>>();

            // A null array, or an empty params call, skips branch filtering entirely, so requests
            // from every branch qualify; it does not mean that no branch qualifies.
            if (branchIds != null)
            {
                // branchId is the lambda parameter, so each DirectSpecification captures its own
                // id rather than a shared loop variable.
                Array.ForEach(branchIds, branchId =>
                {
                    var idSpec = new DirectSpecification<LoanGuarantorSubstitutionRequest>(x => x.BranchId == branchId);

                    branchSpecs.Add(idSpec);
                });

                // Guards the fold below, which reads branchSpecs[0] and would fail on an empty
                // list.
                if (branchSpecs.Any())
                {
                    Specification<LoanGuarantorSubstitutionRequest> ba = branchSpecs[0];

                    // Folds left: for ids A, B and C the loop builds (A | B) | C. A duplicate id
                    // adds a redundant OR term, which does not change the result.
                    for (int cc = 1; cc < branchSpecs.Count; cc++)
                    {
                        ba = ba | branchSpecs[cc];
                    }

                    // The whole OR chain is ANDed as one group, so the date and status conditions
                    // apply to every listed branch.
                    spec = spec & ba;
                }
            }

            // Text handling is identical to the two factories above and is applied after the
            // branch restriction; both are ANDed, so their order does not affect which rows match.
            if (!String.IsNullOrWhiteSpace(text))
            {
                text = text.SanitizePatIndexInput();

                switch ((CustomerFilter)customerFilter)
                {
                    case CustomerFilter.Account:
                        text = text.ExtactAccountNumber();

                        {
                            int customerSerialNumber = 0;

                            // Numeric text such as "12345" becomes AccountNumber == 12345;
                            // anything that fails int.TryParse searches Reference1 with the
                            // reshaped text.
                            if (int.TryParse(text.StripPunctuation(), out customerSerialNumber))
                                spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(x => x.Customer.AccountNumber == customerSerialNumber);
                            else
                                spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        }

                        break;

                    case CustomerFilter.MembershipNumber:
                        {
                            int customerMemberNumber = 0;

                            // MemberNumber equality on a successful parse; otherwise a Reference2
                            // pattern search.
                            if (int.TryParse(text.StripPunctuation(), out customerMemberNumber))
                                spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(x => x.Customer.MemberNumber == customerMemberNumber);
                            else
                                spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        }

                        break;

                    case CustomerFilter.PersonalIdentificationNumber:
                        // From here the cases repeat the one-column PatIndex mapping of the
                        // earlier factories.
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.PersonalIdentificationNumber) > 0);
                        break;

                    case CustomerFilter.FirstName:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.FirstName) > 0);
                        break;

                    case CustomerFilter.LastName:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.LastName) > 0);
                        break;

                    case CustomerFilter.IdentityCardNumber:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.IdentityCardNumber) > 0);
                        break;

                    case CustomerFilter.BusinessName:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.Description) > 0);
                        break;

                    case CustomerFilter.RegistrationNumber:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;

                    case CustomerFilter.AddressLine1:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine1) > 0);
                        break;

                    case CustomerFilter.AddressLine2:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine2) > 0);
                        break;

                    case CustomerFilter.Street:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Street) > 0);
                        break;

                    case CustomerFilter.PostalCode:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.PostalCode) > 0);
                        break;

                    case CustomerFilter.City:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.City) > 0);
                        break;

                    case CustomerFilter.Email:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Email) > 0);
                        break;

                    case CustomerFilter.Landline:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.LandLine) > 0);
                        break;

                    case CustomerFilter.Mobileline:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Address.MobileLine) > 0);
                        break;

                    case CustomerFilter.GroupName:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;

                    case CustomerFilter.ClassificationA:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;

                    case CustomerFilter.ClassificationB:
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Customer.Reference3) > 0);
                        break;

                    case CustomerFilter.Branch:
                        // Combined with branch ids, this further requires the description of the
                        // request's branch to match the text, on top of its BranchId being in the
                        // list.
                        spec &= new DirectSpecification<LoanGuarantorSubstitutionRequest>(c => SqlFunctions.PatIndex(text, c.Branch.Description) > 0);
                        break;
                }
            }

            // Returns the combined specification, which is translated to SQL only when a caller
            // applies it to a query.
            return spec;
        }
    }
}
