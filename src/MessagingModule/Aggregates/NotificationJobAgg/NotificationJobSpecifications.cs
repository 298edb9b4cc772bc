/*
 * Builds Entity Framework query specifications for NotificationJob rows that are combined with the
 * & operator. NotificationJobFullText fixes a creation-date window and passes it to
 * TextFilterSpec. TextFilterSpec uses an integer filter code to pick one customer or job column
 * and an integer search mode to pick how the text is matched, then ANDs that predicate onto the
 * window. Numeric and enum filters parse the text first; when parsing fails they either fall back
 * to a text match or add nothing. Several predicates call SqlFunctions, so they work only when
 * translated to SQL Server by LINQ to Entities, not when evaluated in memory. DefaultSpec and
 * QueableNotificationJobs stand alone and share nothing with the text path.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Data.Entity.SqlServer;
using Infrastructure.Crosscutting.Framework.Extensions;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.NotificationJobAgg
{
    /// <summary>
    /// The class holds no fields, so each call builds new specification objects and the methods can
    /// be called in any order.
    /// </summary>
    public static class NotificationJobSpecifications
    {
        /// <summary>
        /// Returns the incoming specification, either unchanged or ANDed with the single predicate
        /// chosen by the filter code, because the outer switch runs only one case. Both integers
        /// are cast to their enums without validation. A code with no case, or a search mode with
        /// no case, adds nothing and leaves the result as broad as the input.
        /// </summary>
        static Specification<NotificationJob> TextFilterSpec(Specification<NotificationJob> specification, string text, int notificationJobFilter, int sqlTextSearchMode)
        {
            // Null, empty or whitespace-only text skips every filter, so the caller gets back
            // exactly the specification it passed in. This guard also keeps a null text out of the
            // string calls below.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Casting an int to an enum never throws. An undefined value such as 999 falls
                // through to the default branch at the end of this switch and adds no predicate.
                NotificationJobFilter filter = (NotificationJobFilter)notificationJobFilter;

                switch (filter)
                {
                    // Member search tries an exact numeric match first and only falls back to a
                    // text search on Reference2 when the cleaned text is not a valid int.
                    case NotificationJobFilter.Member:
                        int memberNumber = 0;
                        // TryParse fails on an empty string and on values above int.MaxValue
                        // (2147483647), so an eleven-digit input takes the Reference2 text path
                        // instead of the numeric one.
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out memberNumber))
                        {
                            // The comparison is exact equality. If the cleaned text is "123", only
                            // jobs whose customer has MemberNumber 123 match, and 1234 does not.
                            // The captured memberNumber is sent to SQL as a value, not as text.
                            specification &= new DirectSpecification<NotificationJob>(x => x.Customer.MemberNumber == memberNumber);
                        }
                        else
                        {
                            // The fallback uses the same four modes as the other text filters. An
                            // unrecognised mode adds nothing, so a non-numeric member search in
                            // that mode returns every job the incoming specification allowed.
                            switch ((SqlTextSearchMode)sqlTextSearchMode)
                            {
                                case SqlTextSearchMode.Contains:
                                    // LINQ to Entities turns string.Contains into a SQL LIKE
                                    // substring test on the column, so the text may occur anywhere
                                    // in Reference2.
                                    specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Reference2.Contains(text));
                                    break;
                                case SqlTextSearchMode.PatIndex:
                                    // The lambda captures the variable text, not its value, so the
                                    // query uses whatever text holds when the specification is
                                    // translated. That is the sanitised string, because no later
                                    // statement in this method assigns text again.
                                    text = text.SanitizePatIndexInput();
                                    // SQL Server PATINDEX returns the 1-based position of the
                                    // first match, or 0 when there is none. A match at the very
                                    // start gives 1, which is why the test is > 0 rather than >=
                                    // 0.
                                    specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                                    break;
                                case SqlTextSearchMode.FullTextSearchContains:
                                    // Only the search string changes in this mode. The text is
                                    // replaced by the result of FullTextSearchModelUtil.Contains,
                                    // and the predicate is the same string.Contains used by the
                                    // plain Contains mode.
                                    text = FullTextSearchModelUtil.Contains(text);
                                    specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Reference2.Contains(text));
                                    break;
                                case SqlTextSearchMode.FullTextSearchFreeText:
                                    // As in the full-text Contains mode, the transformed string
                                    // from FreeText feeds the same string.Contains predicate on
                                    // Reference2.
                                    text = FullTextSearchModelUtil.FreeText(text);
                                    specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Reference2.Contains(text));
                                    break;
                                // An unknown mode leaves the specification untouched.
                                default:
                                    break;
                            }
                        }
                        break;
                    // Account search mirrors Member search, but its numeric fallback targets
                    // Reference1 and the text is first rewritten by ExtactAccountNumber.
                    case NotificationJobFilter.Account:
                        int accountNumber = 0;
                        // This assignment replaces text for the rest of the case. Both the numeric
                        // parse and the Reference1 fallback work from the extracted value, not
                        // from the raw input.
                        text = text.ExtactAccountNumber();

                        // Suppose the extracted and cleaned text is "1042". The parse succeeds and
                        // the filter becomes AccountNumber == 1042. A result larger than
                        // int.MaxValue fails the parse and goes to the text fallback.
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out accountNumber))
                        {
                            // The match is exact on Customer.AccountNumber, so partial account
                            // numbers only match through the Reference1 fallback.
                            specification &= new DirectSpecification<NotificationJob>(x => x.Customer.AccountNumber == accountNumber);
                        }
                        else
                        {
                            // The fallback text search runs on Reference1. The Member case falls
                            // back to Reference2 instead.
                            switch ((SqlTextSearchMode)sqlTextSearchMode)
                            {
                                case SqlTextSearchMode.Contains:
                                    specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Reference1.Contains(text));
                                    break;
                                case SqlTextSearchMode.PatIndex:
                                    // PatIndex mode sanitises the already-extracted account text,
                                    // so two transformations are applied in sequence before the
                                    // pattern reaches SQL.
                                    text = text.SanitizePatIndexInput();
                                    specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                                    break;
                                case SqlTextSearchMode.FullTextSearchContains:
                                    // The full-text helper receives the extracted account text,
                                    // not the user's original string.
                                    text = FullTextSearchModelUtil.Contains(text);
                                    specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Reference1.Contains(text));
                                    break;
                                case SqlTextSearchMode.FullTextSearchFreeText:
                                    text = FullTextSearchModelUtil.FreeText(text);
                                    specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Reference1.Contains(text));
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;

                    // PIN is not parsed as a number. It is always searched as text on
                    // Customer.PersonalIdentificationNumber, so digits are matched as substrings,
                    // not by value.
                    case NotificationJobFilter.PIN:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                // The raw text is used unchanged in plain Contains mode, including
                                // any punctuation the caller typed.
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.PersonalIdentificationNumber.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.PersonalIdentificationNumber) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.PersonalIdentificationNumber.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.PersonalIdentificationNumber.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // Name, identity-card and Huduma filters reach the customer through
                    // Customer.Individual. Each case has its own copy of the mode switch, so
                    // editing one case does not change the others.
                    case NotificationJobFilter.FirstName:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                // A customer without an Individual row has no FirstName to
                                // compare, so such jobs do not match.
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Individual.FirstName.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.FirstName) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Individual.FirstName.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Individual.FirstName.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // Same shape as FirstName, but on Customer.Individual.LastName.
                    case NotificationJobFilter.LastName:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Individual.LastName.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.LastName) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Individual.LastName.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Individual.LastName.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // The filter code IDCardNumber maps to the IdentityCardNumber property of
                    // Customer.Individual.
                    case NotificationJobFilter.IDCardNumber:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Individual.IdentityCardNumber.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.IdentityCardNumber) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Individual.IdentityCardNumber.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Individual.IdentityCardNumber.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // HudumaNumber is searched as text on Customer.Individual in all four modes,
                    // with no numeric parsing.
                    case NotificationJobFilter.HudumaNumber:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Individual.HudumaNumber.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.HudumaNumber) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Individual.HudumaNumber.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Individual.HudumaNumber.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // Description and RegistrationNumber go through Customer.NonIndividual rather
                    // than Customer.Individual, so they only match customers that have that
                    // related row.
                    case NotificationJobFilter.Description:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.NonIndividual.Description.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.Description) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.NonIndividual.Description.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.NonIndividual.Description.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // Registration numbers are matched as text. A partial value matches in
                    // Contains mode because string.Contains becomes a substring test.
                    case NotificationJobFilter.RegistrationNumber:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.NonIndividual.RegistrationNumber.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.RegistrationNumber) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.NonIndividual.RegistrationNumber.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.NonIndividual.RegistrationNumber.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // The address filters, AddressLine1 through MobileLine, all read from
                    // Customer.Address and follow the same four-mode pattern.
                    case NotificationJobFilter.AddressLine1:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                // The typed text is compared unchanged, with no punctuation
                                // stripping like the Member and Account paths apply.
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.AddressLine1.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine1) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.AddressLine1.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.AddressLine1.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // Second address line, matched exactly like AddressLine1 but on its own
                    // column.
                    case NotificationJobFilter.AddressLine2:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.AddressLine2.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine2) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.AddressLine2.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.AddressLine2.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // Street searches Customer.Address.Street.
                    case NotificationJobFilter.Street:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.Street.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Street) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.Street.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.Street.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // Postal codes are treated as text, so leading zeros in the input are kept and
                    // matched as typed.
                    case NotificationJobFilter.PostalCode:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.PostalCode.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.Address.PostalCode) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.PostalCode.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.PostalCode.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // City searches Customer.Address.City with the same mode handling as the other
                    // address fields.
                    case NotificationJobFilter.City:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.City.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.Address.City) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.City.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.City.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // Email is a plain text filter. In PatIndex mode the text is used as a SQL
                    // Server pattern, where '%', '_' and '[' have pattern meaning, and what
                    // reaches SQL is whatever SanitizePatIndexInput returns.
                    case NotificationJobFilter.Email:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.Email.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                // The sanitised pattern replaces text before the lambda below
                                // captures it.
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Email) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.Email.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.Email.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // Phone-number filters search as text with no digit extraction, so separators
                    // in the input remain part of the search string.
                    case NotificationJobFilter.LandLine:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.LandLine.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.Address.LandLine) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.LandLine.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.LandLine.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // Same handling as LandLine, on Customer.Address.MobileLine.
                    case NotificationJobFilter.MobileLine:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.MobileLine.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.Address.MobileLine) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.MobileLine.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Address.MobileLine.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // PersonalFileNumber sits directly on Customer, not under Individual or
                    // Address.
                    case NotificationJobFilter.PersonalFileNumber:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.PersonalFileNumber.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.PersonalFileNumber) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.PersonalFileNumber.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.PersonalFileNumber.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // This searches the same Reference1 column as the Account fallback, but it
                    // skips the account extraction and numeric attempt and uses the text as given.
                    case NotificationJobFilter.Reference1:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Reference1.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Reference1.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Reference1.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // Same column as the Member fallback. Numeric text here is matched as a
                    // substring instead of being tried against MemberNumber first.
                    case NotificationJobFilter.Reference2:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Reference2.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Reference2.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Reference2.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // Reference3 has no counterpart in the numeric paths and is only ever searched
                    // as text.
                    case NotificationJobFilter.Reference3:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Reference3.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Customer.Reference3) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Reference3.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Reference3.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // Branch ignores sqlTextSearchMode entirely. Every mode, including unknown
                    // ones, produces the same Contains test on Customer.Branch.Description.
                    case NotificationJobFilter.Branch:
                        specification &= new DirectSpecification<NotificationJob>(c => c.Customer.Branch.Description.Contains(text));
                        break;
                    // The last three text filters read columns on the job itself rather than on
                    // its customer.
                    case NotificationJobFilter.PrimaryDescription:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<NotificationJob>(c => c.PrimaryDescription.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.PrimaryDescription) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                // Job-level columns use ContainsAll in this mode, where the
                                // customer columns above use Contains. The predicate that follows
                                // is still a string.Contains on the transformed text.
                                text = FullTextSearchModelUtil.ContainsAll(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.PrimaryDescription.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                // Likewise FreeTextAll replaces the FreeText call used for
                                // customer columns.
                                text = FullTextSearchModelUtil.FreeTextAll(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.PrimaryDescription.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // SecondaryDescription follows the same pattern as PrimaryDescription,
                    // including the ContainsAll and FreeTextAll helpers.
                    case NotificationJobFilter.SecondaryDescription:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<NotificationJob>(c => c.SecondaryDescription.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.SecondaryDescription) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.ContainsAll(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.SecondaryDescription.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeTextAll(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.SecondaryDescription.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;
                    // This is the job's own Reference column, distinct from the customer's
                    // Reference1 to Reference3.
                    case NotificationJobFilter.Reference:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<NotificationJob>(c => c.Reference.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<NotificationJob>(c => SqlFunctions.PatIndex(text, c.Reference) > 0);
                                break;
                            case SqlTextSearchMode.FullTextSearchContains:
                                text = FullTextSearchModelUtil.ContainsAll(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Reference.Contains(text));
                                break;
                            case SqlTextSearchMode.FullTextSearchFreeText:
                                text = FullTextSearchModelUtil.FreeTextAll(text);
                                specification &= new DirectSpecification<NotificationJob>(c => c.Reference.Contains(text));
                                break;
                            default:
                                break;
                        }
                        break;

                    // AlertTrigger text must parse as an AccountAlertTrigger. Enum.TryParse
                    // accepts a member name, which is case-sensitive in this overload, or a
                    // numeric string. A numeric string parses even when no member has that value.
                    case NotificationJobFilter.AlertTrigger:
                        AccountAlertTrigger alertTrigger = new AccountAlertTrigger();
                        // A failed parse breaks out without adding a predicate, so unrecognised
                        // text returns the whole incoming set rather than an empty one.
                        if (!Enum.TryParse<AccountAlertTrigger>(text, out alertTrigger))
                        {
                            break;
                        }
                        // The parsed value is cast to byte and compared with the job's
                        // AlertTrigger column.
                        specification &= new DirectSpecification<NotificationJob>(c => c.AlertTrigger == (byte)alertTrigger);
                        break;
                    // The AlertType filter parses the text as a SystemTransactionCode and compares
                    // it with the job's AlertType column. As with AlertTrigger, unparseable text
                    // adds no filter.
                    case NotificationJobFilter.AlertType:
                        SystemTransactionCode transactionCode = new SystemTransactionCode();
                        if (!Enum.TryParse<SystemTransactionCode>(text, out transactionCode))
                        {
                            break;
                        }
                        specification &= new DirectSpecification<NotificationJob>(c => c.AlertType == (byte)transactionCode);
                        break;

                    // AccountSerialNumber only strips punctuation and does not extract numbers.
                    // Text that still contains letters fails the parse, and this case has no text
                    // fallback, so nothing is added.
                    case NotificationJobFilter.AccountSerialNumber:
                        int number = 0;
                        // For example, if stripping leaves "007", the parse gives 7 and the filter
                        // is Customer.SerialNumber == 7. A value over int.MaxValue fails and adds
                        // no filter.
                        if (int.TryParse(text.StripPunctuation(), out number))
                        {
                            specification &= new DirectSpecification<NotificationJob>(x => x.Customer.SerialNumber == number);
                        }

                        break;
                    // Defined filter codes without a case here also add nothing.
                    default:
                        break;
                }
            }

            // When no predicate was added, this is the same object that was passed in.
            return specification;
        }

        /// <summary>
        /// Returns a new TrueSpecification on each call. It adds no NotificationJob condition of
        /// its own and serves as a starting specification for callers to combine with others.
        /// </summary>
        public static Specification<NotificationJob> DefaultSpec()
        {
            Specification<NotificationJob> specification = new TrueSpecification<NotificationJob>();
            return specification;
        }

        /// <summary>
        /// Selects jobs that are still Pending and whose age in days is within daysCap. SQL Server
        /// DATEDIFF with "DD" counts midnight boundaries crossed, and GETDATE() reads the database
        /// server clock, not the application's. A job created at 23:50 and checked at 00:10 the
        /// next day gives 1 even though only 20 minutes passed. So daysCap 0 keeps only jobs
        /// created on the server's current date. A CreatedDate in the future gives a negative
        /// difference and passes the age test. Both conditions must hold.
        /// </summary>
        public static Specification<NotificationJob> QueableNotificationJobs(int daysCap)
        {
            return new DirectSpecification<NotificationJob>
                    (c => (SqlFunctions.DateDiff("DD", c.CreatedDate, SqlFunctions.GetDate()) <= daysCap)
                        && c.Status == (byte)NotificationJobStatus.Pending);
        }

        /// <summary>
        /// Combines an inclusive creation-date window with the optional text filter from
        /// TextFilterSpec. The window is passed in as the seed and then ANDed again with the
        /// returned specification. That is logically the same as window AND text predicate, or just
        /// the window when no text filter applies.
        /// </summary>
        public static Specification<NotificationJob> NotificationJobFullText(DateTime startDate, DateTime endDate, string text, int notificationJobFilter, int sqlTextSearchMode)
        {
            // Only endDate goes through UberUtil.AdjustTimeSpan, so the upper bound is the
            // adjusted value while startDate is used as given. The reassignment precedes the
            // lambda, and nothing changes endDate afterwards.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            // Both ends are inclusive. A job created exactly at startDate, or exactly at the
            // adjusted endDate, is included.
            Specification<NotificationJob> specification = new DirectSpecification<NotificationJob>(x => x.CreatedDate >= startDate
                                                         && x.CreatedDate <= endDate);
            // The date window reaches the final specification twice, once through the seed and
            // once through this &. The set of matching jobs is the same as window AND text
            // predicate.
            return (specification & TextFilterSpec(specification, text, notificationJobFilter, sqlTextSearchMode));
        }
    }
}
