/*
 * Builds LINQ-expression specifications that filter refund notifications for queries. Each search
 * method starts from an inclusive date window on CreatedDate. It may then narrow by status, branch
 * and batch flag, and when search text is given it adds one more condition picked by a customer
 * filter code. Parts are joined with the && and || operators of the Specification type, so every
 * added part must hold as well. Text conditions call SqlFunctions.PatIndex, which Entity Framework
 * translates to SQL PATINDEX; calling it directly in memory throws, so these specs only work
 * inside a database query.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using System.Data.Entity.SqlServer;
using Infrastructure.Crosscutting.Framework.Utils;

using Infrastructure.Crosscutting.Framework.Extensions;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundNotificationAgg
{
    /// <summary>
    /// Static factory methods that hold no state between calls; each call builds a new spec. The
    /// four search methods repeat the same switch over CustomerFilter, so changing how one filter
    /// code searches means editing every copy to keep them in step.
    /// </summary>
    public static class RefundNotificationSpecifications
    {
        /// <summary>
        /// Matches every refund notification, giving a neutral starting point when no filter
        /// applies.
        /// </summary>
        public static Specification<RefundNotification> DefaultSpec()
        {
            return new TrueSpecification<RefundNotification>();
        }

        /// <summary>
        /// Matches only when all three ids are equal at once: the customer, the debit account and
        /// the credit account. A notification with the right customer but a different account pair
        /// is left out.
        /// </summary>
        public static ISpecification<RefundNotification> RefundNotificationWithCustomerId(Guid customerId,
                                                                                          Guid debitCustomerAccountId,
                                                                                          Guid creditCustomerAccountId)
        {
            return new DirectSpecification<RefundNotification>(x => x.CustomerId == customerId
                                                                    && x.DebitCustomerAccountId ==
                                                                    debitCustomerAccountId
                                                                    && x.CreditCustomerAccountId ==
                                                                    creditCustomerAccountId);
        }

        /// <summary>
        /// Date-window search with optional text and no status, branch or batch condition. The
        /// customerFilter int is cast to CustomerFilter and picks which column the text is matched
        /// against.
        /// </summary>
        public static Specification<RefundNotification> RefundNotificationFullText(DateTime startDate, DateTime endDate,string text, int customerFilter)
        {
            // The end date passes through AdjustTimeSpan before use, while the start date is used
            // as given. Both ends of the comparison below are inclusive.
            endDate = endDate.AdjustTimeSpan();
            Specification<RefundNotification> spec = new DirectSpecification<RefundNotification>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);
            // Null, empty or whitespace text skips the whole text block, so the result is the date
            // window alone.
            if (!(string.IsNullOrWhiteSpace(text)))
            {
                // Every case below uses the sanitized value. The lambdas capture the local
                // variable text itself, not its current value, so text must not be reassigned
                // after a lambda is built or the query would search the later value.
                text = text.SanitizePatIndexInput();
                // Casting an int to an enum never fails. A value with no case here falls through
                // the switch and adds nothing, so the text is silently ignored and only the date
                // window applies.
                switch ((CustomerFilter) customerFilter)
                {
                    case CustomerFilter.AccountNumber:
                        // The account case first reshapes the text with ExtactAccountNumber. Both
                        // branches below then work on this reshaped value, not on the raw input.
                        text = text.ExtactAccountNumber();
                        int customerSerialNumber = 0;
                        // If the punctuation-stripped text parses as an int, the search becomes an
                        // exact equality on Customer.AccountNumber; text that strips to 1042
                        // matches only account number 1042. Text that does not parse, including
                        // digits past the int range, falls back to a pattern match on
                        // Customer.Reference1, with punctuation kept.
                        if (int.TryParse(text.StripPunctuation(), out customerSerialNumber))
                            spec = spec && new DirectSpecification<RefundNotification>(x => x.Customer.AccountNumber == customerSerialNumber);
                        else
                             spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;
                    case CustomerFilter.MemberNumber:
                        int customerMemberNumber = 0;
                        // Member numbers follow the same split without the extraction step. An int
                        // becomes an exact match on Customer.MemberNumber; anything else becomes a
                        // PATINDEX search of Customer.Reference2.
                        if (int.TryParse(text.StripPunctuation(), out customerMemberNumber))
                            spec = spec && new DirectSpecification<RefundNotification>(x => x.Customer.MemberNumber == customerMemberNumber);
                        else
                            spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;
                    case CustomerFilter.PersonalIdentificationNumber:
                        // PATINDEX returns the 1-based position of the first match and 0 when
                        // there is none, so > 0 means the pattern occurs. Whether that is a
                        // substring or a whole-value match depends on the wildcards in the
                        // sanitized text. A NULL column makes PATINDEX yield NULL, the comparison
                        // is not true, and that row drops out.
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case CustomerFilter.FirstName:
                        // The name and identity card cases reach through Customer.Individual.
                        // Customers without that related row give NULL columns here and are never
                        // matched.
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.FirstName) > 0);
                        break;
                    case CustomerFilter.LastName:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.LastName) > 0);
                        break;
                    case CustomerFilter.IdentityCardNumber:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case CustomerFilter.TaxPayerIdentityNumber:
                        // These two cases reach through Customer.NonIndividual. Customers without
                        // that related row are excluded in the same way as for the Individual
                        // fields.
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.Description) > 0);
                        break;
                    case CustomerFilter.RegistrationNumber:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case CustomerFilter.AddressLine1:
                        // The address cases each search one column of Customer.Address. Only the
                        // single column chosen by the filter code is searched, never several at
                        // once.
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine1) > 0);
                        break;
                    case CustomerFilter.AddressLine2:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine2) > 0);
                        break;
                    case CustomerFilter.Street:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Street) > 0);
                        break;
                    case CustomerFilter.PostalCode:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.PostalCode) > 0);
                        break;
                    case CustomerFilter.City:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.City) > 0);
                        break;
                    case CustomerFilter.Email:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Email) > 0);
                        break;
                    case CustomerFilter.LandLine:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.LandLine) > 0);
                        break;
                    case CustomerFilter.MobileLine:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.MobileLine) > 0);
                        break;
                    case CustomerFilter.CustomerReference1:
                        // CustomerReference1 searches Reference1 directly, with no attempt to
                        // parse an int. AccountNumber reaches this column only as its fallback.
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;
                    case CustomerFilter.CustomerReference2:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;
                    case CustomerFilter.CustomerReference3:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference3) > 0);
                        break;
                    case CustomerFilter.BranchName:
                        // BranchName matches against the notification's own Branch description,
                        // not against any customer column.
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Branch.Description) > 0);
                        break;
                }
            }
            // With no text, or an unhandled filter code, this is just the date window.
            return spec;
        }

        /// <summary>
        /// Date window plus an exact match on Status as a plain int, with no text search.
        /// </summary>
        public static Specification<RefundNotification> RefundNotificationWithDateRange(DateTime startDate, DateTime endDate, int status)
        {
            // Same end-date adjustment as the other methods, so date bounds behave alike across
            // all of them.
            endDate = endDate.AdjustTimeSpan();
            return new DirectSpecification<RefundNotification>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);

        }
        
        /// <summary>
        /// Same text search as the date-only method. The base condition adds an exact status match,
        /// and an optional batch condition can follow.
        /// </summary>
        public static Specification<RefundNotification> RefundNotificationWithStatusAndFullText(DateTime startDate, DateTime endDate,int status,string text, int customerFilter, bool includeBatchStatus)
        {
            endDate = endDate.AdjustTimeSpan();
            // Date and status sit in one expression, so every later condition is joined to both.
            Specification<RefundNotification> spec = new DirectSpecification<RefundNotification>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);
            // When includeBatchStatus is true, only notifications with IsBatched false remain.
            // When it is false, batched and unbatched rows both pass.
            if (includeBatchStatus) {
                spec = spec && new DirectSpecification<RefundNotification>(x => x.IsBatched == false);
            }
            // Blank text leaves the date, status and batch conditions as the whole result.
            if (!(string.IsNullOrWhiteSpace(text)))
            {
                text = text.SanitizePatIndexInput();
                // An unknown filter code adds no text condition here either, so the search text
                // has no effect.
                switch ((CustomerFilter)customerFilter)
                {
                    case CustomerFilter.AccountNumber:
                        text = text.ExtactAccountNumber();
                        int customerSerialNumber = 0;
                        // The same int-or-pattern split as the date-only method. A parsed number
                        // is an exact AccountNumber match; otherwise the extracted text is
                        // searched in Reference1.
                        if (int.TryParse(text.StripPunctuation(), out customerSerialNumber))
                            spec = spec && new DirectSpecification<RefundNotification>(x=>x.Customer.AccountNumber == customerSerialNumber);
                        else
                             spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;
                    case CustomerFilter.MemberNumber:
                        int customerMemberNumber = 0;
                        // An int gives an exact MemberNumber match; otherwise the text is searched
                        // in Reference2.
                        if (int.TryParse(text.StripPunctuation(), out customerMemberNumber))
                            spec = spec && new DirectSpecification<RefundNotification>(x => x.Customer.MemberNumber == customerMemberNumber);
                        else
                            spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;
                    case CustomerFilter.PersonalIdentificationNumber:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case CustomerFilter.FirstName:
                        // The Individual-based cases exclude customers that lack an Individual
                        // record.
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.FirstName) > 0);
                        break;
                    case CustomerFilter.LastName:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.LastName) > 0);
                        break;
                    case CustomerFilter.IdentityCardNumber:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case CustomerFilter.TaxPayerIdentityNumber:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.Description) > 0);
                        break;
                    case CustomerFilter.RegistrationNumber:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case CustomerFilter.AddressLine1:
                        // Address searches look at exactly one column each. Text spread across two
                        // address lines will not match a single pattern.
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine1) > 0);
                        break;
                    case CustomerFilter.AddressLine2:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine2) > 0);
                        break;
                    case CustomerFilter.Street:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Street) > 0);
                        break;
                    case CustomerFilter.PostalCode:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.PostalCode) > 0);
                        break;
                    case CustomerFilter.City:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.City) > 0);
                        break;
                    case CustomerFilter.Email:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Email) > 0);
                        break;
                    case CustomerFilter.LandLine:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.LandLine) > 0);
                        break;
                    case CustomerFilter.MobileLine:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.MobileLine) > 0);
                        break;
                    case CustomerFilter.CustomerReference1:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;
                    case CustomerFilter.CustomerReference2:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;
                    case CustomerFilter.CustomerReference3:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference3) > 0);
                        break;
                    case CustomerFilter.BranchName:
                        // Matches on the branch description rather than on customer data.
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Branch.Description) > 0);
                        break;
                }
            }
            // Conditions are joined in the order added, but they are all ANDed, so the order does
            // not change which rows match.
            return spec;
        }
        /// <summary>
        /// Like the status search, but also limits results to a set of branches. The ids are taken
        /// as params, so callers may pass several ids or one array.
        /// </summary>
        public static Specification<RefundNotification> RefundNotificationWithStatusAndFullTextAndBranches(DateTime startDate, DateTime endDate, int status, string text, int customerFilter, bool includeBatchStatus, params Guid[] branchIds)
        {
            endDate = endDate.AdjustTimeSpan();
            // Base condition: inclusive date window and exact status, as in the other status
            // searches.
            Specification<RefundNotification> spec = new DirectSpecification<RefundNotification>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);
            // Unlike the other overloads, this if has no braces, so only the next statement
            // depends on includeBatchStatus.
            if (includeBatchStatus)
                spec = spec && new DirectSpecification<RefundNotification>(x => x.IsBatched == false);
            // One equality spec per branch id is collected, then folded with || into a single OR.
            // That OR is joined to the base with &&, so a row must be in the window and status and
            // in any one of the listed branches.
            var branchSpecs = new System.Collections.Generic.List<Specification<RefundNotification>>();
            // A null array and an empty array both add no branch condition, so results cover all
            // branches rather than none.
            if (branchIds != null)
            {
                // Each lambda closes over its own branchId parameter, so every spec compares a
                // different id. Duplicate ids only repeat an OR term and change nothing.
                Array.ForEach(branchIds, branchId => {
                    var s = new DirectSpecification<RefundNotification>(x => x.BranchId == branchId);
                    branchSpecs.Add(s);
                });
                if (branchSpecs.Any())
                {
                    // Folding example: ids A, B and C give ((A || B) || C). A single id gives just
                    // its own equality, with no OR.
                    Specification<RefundNotification> orSpec = branchSpecs[0];
                    for (int i = 1; i < branchSpecs.Count; i++)
                        orSpec = orSpec || branchSpecs[i];
                    // Joining the OR group only now keeps the branch choice in parentheses.
                    // Without that it could mix with the status and date conditions.
                    spec = spec && orSpec;
                }
            }
            // The text block matches the other search methods and runs after the branch filter, so
            // text narrows within the chosen branches.
            if (!(string.IsNullOrWhiteSpace(text)))
            {
                text = text.SanitizePatIndexInput();
                // An unknown filter code adds nothing, leaving only the date, status, batch and
                // branch conditions.
                switch ((CustomerFilter)customerFilter)
                {
                    case CustomerFilter.AccountNumber:
                        text = text.ExtactAccountNumber();
                        int customerSerialNumber = 0;
                        // Parsed digits give an exact AccountNumber match; other text is searched
                        // in Reference1 using the extracted value.
                        if (int.TryParse(text.StripPunctuation(), out customerSerialNumber))
                            spec = spec && new DirectSpecification<RefundNotification>(x => x.Customer.AccountNumber == customerSerialNumber);
                        else
                            spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;
                    case CustomerFilter.MemberNumber:
                        int customerMemberNumber = 0;
                        // Parsed digits give an exact MemberNumber match; other text is searched
                        // in Reference2.
                        if (int.TryParse(text.StripPunctuation(), out customerMemberNumber))
                            spec = spec && new DirectSpecification<RefundNotification>(x => x.Customer.MemberNumber == customerMemberNumber);
                        else
                            spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;
                    case CustomerFilter.PersonalIdentificationNumber:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case CustomerFilter.FirstName:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.FirstName) > 0);
                        break;
                    case CustomerFilter.LastName:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.LastName) > 0);
                        break;
                    case CustomerFilter.IdentityCardNumber:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case CustomerFilter.TaxPayerIdentityNumber:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.Description) > 0);
                        break;
                    case CustomerFilter.RegistrationNumber:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case CustomerFilter.AddressLine1:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine1) > 0);
                        break;
                    case CustomerFilter.AddressLine2:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine2) > 0);
                        break;
                    case CustomerFilter.Street:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Street) > 0);
                        break;
                    case CustomerFilter.PostalCode:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.PostalCode) > 0);
                        break;
                    case CustomerFilter.City:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.City) > 0);
                        break;
                    case CustomerFilter.Email:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Email) > 0);
                        break;
                    case CustomerFilter.LandLine:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.LandLine) > 0);
                        break;
                    case CustomerFilter.MobileLine:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.MobileLine) > 0);
                        break;
                    case CustomerFilter.CustomerReference1:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;
                    case CustomerFilter.CustomerReference2:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;
                    case CustomerFilter.CustomerReference3:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference3) > 0);
                        break;
                    case CustomerFilter.BranchName:
                        // A branch-name search here is ANDed with the branch id OR group. A row
                        // must have one of the listed ids and a description that matches the
                        // pattern.
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Branch.Description) > 0);
                        break;
                }
            }
            // Returns the composed spec; nothing has touched the database yet.
            return spec;
        }

        /// <summary>
        /// Single-branch overload of the status search, told apart by the leading Guid. The
        /// BranchId equality sits inside the base expression with the date and status checks, so
        /// this overload has no way to skip the branch filter.
        /// </summary>
        public static Specification<RefundNotification> RefundNotificationWithStatusAndFullText(Guid branchId ,DateTime startDate, DateTime endDate, int status, string text, int customerFilter, bool includeBatchStatus)
        {
            endDate = endDate.AdjustTimeSpan();
            // One expression holds the date window, the branch id and the status. Every later
            // condition is ANDed onto all three.
            Specification<RefundNotification> spec = new DirectSpecification<RefundNotification>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.BranchId == branchId && x.Status == status);
            // As in the other overloads, true keeps only rows with IsBatched false.
            if (includeBatchStatus) {
                spec = spec && new DirectSpecification<RefundNotification>(x => x.IsBatched == false);
            }
            // Blank text returns the branch, date, status and optional batch conditions unchanged.
            if (!(string.IsNullOrWhiteSpace(text)))
            {
                text = text.SanitizePatIndexInput();
                // The filter code is cast without a range check. Codes with no case leave the text
                // unused.
                switch ((CustomerFilter)customerFilter)
                {
                    case CustomerFilter.AccountNumber:
                        text = text.ExtactAccountNumber();
                        int customerSerialNumber = 0;
                        // A parsed account number is an exact match. Non-numeric or too-large
                        // input falls back to a Reference1 pattern using the extracted text.
                        if (int.TryParse(text.StripPunctuation(), out customerSerialNumber))
                            spec = spec && new DirectSpecification<RefundNotification>(x => x.Customer.AccountNumber == customerSerialNumber);
                        else
                            spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;
                    case CustomerFilter.MemberNumber:
                        int customerMemberNumber = 0;
                        // A parsed member number is an exact match; otherwise the text is searched
                        // in Reference2.
                        if (int.TryParse(text.StripPunctuation(), out customerMemberNumber))
                            spec = spec && new DirectSpecification<RefundNotification>(x => x.Customer.MemberNumber == customerMemberNumber);
                        else
                            spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;
                    case CustomerFilter.PersonalIdentificationNumber:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case CustomerFilter.FirstName:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.FirstName) > 0);
                        break;
                    case CustomerFilter.LastName:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.LastName) > 0);
                        break;
                    case CustomerFilter.IdentityCardNumber:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case CustomerFilter.TaxPayerIdentityNumber:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.Description) > 0);
                        break;
                    case CustomerFilter.RegistrationNumber:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case CustomerFilter.AddressLine1:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine1) > 0);
                        break;
                    case CustomerFilter.AddressLine2:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine2) > 0);
                        break;
                    case CustomerFilter.Street:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Street) > 0);
                        break;
                    case CustomerFilter.PostalCode:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.PostalCode) > 0);
                        break;
                    case CustomerFilter.City:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.City) > 0);
                        break;
                    case CustomerFilter.Email:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Email) > 0);
                        break;
                    case CustomerFilter.LandLine:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.LandLine) > 0);
                        break;
                    case CustomerFilter.MobileLine:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Address.MobileLine) > 0);
                        break;
                    case CustomerFilter.CustomerReference1:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;
                    case CustomerFilter.CustomerReference2:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;
                    case CustomerFilter.CustomerReference3:
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Customer.Reference3) > 0);
                        break;
                    case CustomerFilter.BranchName:
                        // Matching the branch description while also fixing BranchId narrows to
                        // that one branch, and only when its description fits the pattern.
                        spec = spec && new DirectSpecification<RefundNotification>(c => SqlFunctions.PatIndex(text, c.Branch.Description) > 0);
                        break;
                }
            }
            // The finished spec is returned for the caller to apply to a query.
            return spec;
        } 
    }
}
