/*
 * Builds query predicates over TemporaryAccessControl records as specification objects that can be
 * combined and later run against the database. Text searches go through a private builder that
 * picks a customer field from the employee filter code and a matching style from the search mode
 * code, then ANDs one predicate onto the specification it was given. The public factories start
 * from an always-true specification, filter by employee id, or add a date and time-of-day window
 * check. No state is shared between calls; each factory returns a new specification.
 */
using System;
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.TemporaryAccessControlAgg
{
    /// <summary>
    /// Static factory class: every member returns a specification and holds no state, so calls may
    /// come in any order and from any thread.
    /// </summary>
    public static class TemporaryAccessControlSpecifications
    {
        /// <summary>
        /// Appends at most one text predicate to the incoming specification and returns the
        /// combined result. Both employeeFilter and sqlTextSearchMode are plain ints compared
        /// against enum casts. An unmatched filter value, or an unmatched mode in any inner switch,
        /// adds nothing and returns the input unchanged. Every path reaches a field through
        /// Employee.Customer, except the All filter, which reads Remarks.
        /// </summary>
        private static Specification<TemporaryAccessControl> TextFilterSpec(
            Specification<TemporaryAccessControl> specification, string text, int employeeFilter, int sqlTextSearchMode)
        {
            // Null, empty or whitespace-only text adds no condition, so the caller gets back its
            // own specification and, through the public wrapper, a match-all result.
            if (string.IsNullOrWhiteSpace(text)) return specification;

            // Only one case runs per call. Each case ends in break, so a text rewrite made in one
            // branch never carries into another.
            switch (employeeFilter)
            {
                // Member number search tries an exact numeric match first and uses a text match on
                // Reference2 only when the input does not yield an int.
                case (int)EmployeeFilter.MemberNumber:
                    var memberNumber = 0;
                    // The cleaned string must parse as a whole int. An empty result fails, and so
                    // does a digit run above int.MaxValue: for example, 2147483648 fails TryParse,
                    // so the search falls through to the Reference2 text branch and does not
                    // throw.
                    if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out memberNumber))
                    {
                        // The parsed value is captured by the lambda and compared for equality, so
                        // only records whose customer MemberNumber equals it exactly are kept.
                        specification &= new DirectSpecification<TemporaryAccessControl>(x => x.Employee.Customer.MemberNumber == memberNumber);
                    }
                    else
                    {
                        // Fallback matching on Reference2 uses the raw text, not the cleaned
                        // digits. This inner switch has no default, so an unknown mode leaves the
                        // specification without any member number condition.
                        switch (sqlTextSearchMode)
                        {
                            case (int)SqlTextSearchMode.Contains:
                                // Entity Framework translates string.Contains into a SQL LIKE
                                // substring test. A row whose Reference2 is null yields no match
                                // in SQL, but evaluating this lambda in memory on such a row would
                                // throw.
                                specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Reference2.Contains(text));
                                break;
                            case (int)SqlTextSearchMode.PatIndex:
                                //Requires triming
                                text = text.SanitizePatIndexInput();
                                // SQL Server PATINDEX returns the 1-based start position of the
                                // pattern, or 0 when there is none, so "> 0" means found.
                                // SqlFunctions methods only work when translated by Entity
                                // Framework; called directly in memory they throw.
                                specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference2) > 0);
                                break;
                            case (int)SqlTextSearchMode.FullTextSearchModel:
                                // The text is rewritten before the lambda is created. The lambda
                                // captures the variable itself, not a copy, so the query reads the
                                // rewritten value, and any reassignment after this line would also
                                // change the filter. The rewritten string is still matched with
                                // string.Contains.
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Reference2.Contains(text));
                                break;
                            case (int)SqlTextSearchMode.FreeText:
                                // Same shape as the branch above, using
                                // FullTextSearchModelUtil.FreeText to rewrite the text before the
                                // substring match.
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Reference2.Contains(text));
                                break;
                        }

                    }
                    break;

                //CustomersFIlters
                case (int)EmployeeFilter.AccountNumber:
                    // The account number search first overwrites text with the result of
                    // ExtactAccountNumber. Both the numeric parse and the Reference1 fallback then
                    // use that rewritten value, not what the caller passed in.
                    var accountNumber = 0;
                    text = text.ExtactAccountNumber();
                    if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out accountNumber))
                    {

                        // An exact int match on the customer AccountNumber. When this branch is
                        // taken, no Reference1 condition is added.
                        specification &= new DirectSpecification<TemporaryAccessControl>(x => x.Employee.Customer.AccountNumber == accountNumber);
                    }
                    else
                    {
                        // When parsing fails, matching moves to Reference1 with the same four
                        // modes. This is the same predicate shape the Reference1 filter builds,
                        // but here the input has already been through ExtactAccountNumber.
                        switch (sqlTextSearchMode)
                        {
                            case (int)SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Reference1.Contains(text));
                                break;
                            case (int)SqlTextSearchMode.PatIndex:
                                //Requires triming
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference1) > 0);
                                break;
                            case (int)SqlTextSearchMode.FullTextSearchModel:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Reference1.Contains(text));
                                break;
                            case (int)SqlTextSearchMode.FreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Reference1.Contains(text));
                                break;
                        }
                    }
                    break;

                // The phone number filter targets Address.MobileLine, the same column as the
                // MobileLine filter below, so the two codes give identical predicates for the same
                // text and mode.
                case (int)EmployeeFilter.PhoneNumber:
                    switch (sqlTextSearchMode)
                    {
                        case (int)SqlTextSearchMode.Contains:
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.MobileLine.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.PatIndex:
                            //Requires triming
                            text = text.SanitizePatIndexInput();
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.MobileLine) > 0);
                            break;
                        case (int)SqlTextSearchMode.FullTextSearchModel:
                            text = FullTextSearchModelUtil.Contains(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.MobileLine.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.FreeText:
                            text = FullTextSearchModelUtil.FreeText(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.MobileLine.Contains(text));
                            break;
                    }
                    break;
                // FirstName and LastName are reached through Customer.Individual. In SQL, a
                // customer without that navigation produces a null comparison and is simply
                // excluded.
                case (int)EmployeeFilter.FirstName:
                    switch (sqlTextSearchMode)
                    {
                        case (int)SqlTextSearchMode.Contains:
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Individual.FirstName.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.PatIndex:
                            //Requires triming
                            text = text.SanitizePatIndexInput();
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.FirstName) > 0);
                            break;
                        case (int)SqlTextSearchMode.FullTextSearchModel:
                            text = FullTextSearchModelUtil.Contains(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Individual.FirstName.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.FreeText:
                            text = FullTextSearchModelUtil.FreeText(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Individual.FirstName.Contains(text));
                            break;
                    }
                    break;
                // Same four-mode pattern as FirstName, applied to Individual.LastName.
                case (int)EmployeeFilter.LastName:
                    switch (sqlTextSearchMode)
                    {
                        case (int)SqlTextSearchMode.Contains:
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Individual.LastName.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.PatIndex:
                            //Requires triming
                            text = text.SanitizePatIndexInput();
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.LastName) > 0);
                            break;
                        case (int)SqlTextSearchMode.FullTextSearchModel:
                            text = FullTextSearchModelUtil.Contains(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Individual.LastName.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.FreeText:
                            text = FullTextSearchModelUtil.FreeText(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Individual.LastName.Contains(text));
                            break;
                    }
                    break;
                // The IDNumber filter matches Individual.IdentityCardNumber as text. There is no
                // numeric parse step here, so leading zeros and separators in the input stay part
                // of the search.
                case (int)EmployeeFilter.IDNumber:
                    switch (sqlTextSearchMode)
                    {
                        case (int)SqlTextSearchMode.Contains:
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Individual.IdentityCardNumber.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.PatIndex:
                            //Requires triming
                            text = text.SanitizePatIndexInput();
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.IdentityCardNumber) > 0);
                            break;
                        case (int)SqlTextSearchMode.FullTextSearchModel:
                            text = FullTextSearchModelUtil.Contains(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Individual.IdentityCardNumber.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.FreeText:
                            text = FullTextSearchModelUtil.FreeText(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Individual.IdentityCardNumber.Contains(text));
                            break;
                    }
                    break;
                // The SecondaryId filter code maps onto Individual.HudumaNumber, again with text
                // matching only.
                case (int)EmployeeFilter.SecondaryId:
                    switch (sqlTextSearchMode)
                    {
                        case (int)SqlTextSearchMode.Contains:
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Individual.HudumaNumber.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.PatIndex:
                            //Requires triming
                            text = text.SanitizePatIndexInput();
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.HudumaNumber) > 0);
                            break;
                        case (int)SqlTextSearchMode.FullTextSearchModel:
                            text = FullTextSearchModelUtil.Contains(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Individual.HudumaNumber.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.FreeText:
                            text = FullTextSearchModelUtil.FreeText(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Individual.HudumaNumber.Contains(text));
                            break;
                    }
                    break;
                // The address filters from here on all go through Customer.Address, one column per
                // filter code, with the same four-mode layout.
                case (int)EmployeeFilter.AddressLine1:
                    switch (sqlTextSearchMode)
                    {
                        case (int)SqlTextSearchMode.Contains:
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.AddressLine1.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.PatIndex:
                            //Requires triming
                            text = text.SanitizePatIndexInput();
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.AddressLine1) > 0);
                            break;
                        case (int)SqlTextSearchMode.FullTextSearchModel:
                            text = FullTextSearchModelUtil.Contains(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.AddressLine1.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.FreeText:
                            text = FullTextSearchModelUtil.FreeText(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.AddressLine1.Contains(text));
                            break;
                    }
                    break;
                // The AddressLine2 branch is identical in form to AddressLine1 except for the
                // target column.
                case (int)EmployeeFilter.AddressLine2:
                    switch (sqlTextSearchMode)
                    {
                        case (int)SqlTextSearchMode.Contains:
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.AddressLine2.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.PatIndex:
                            //Requires triming
                            text = text.SanitizePatIndexInput();
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.AddressLine2) > 0);
                            break;
                        case (int)SqlTextSearchMode.FullTextSearchModel:
                            text = FullTextSearchModelUtil.Contains(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.AddressLine2.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.FreeText:
                            text = FullTextSearchModelUtil.FreeText(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.AddressLine2.Contains(text));
                            break;
                    }
                    break;
                // The Street branch matches Address.Street.
                case (int)EmployeeFilter.Street:
                    switch (sqlTextSearchMode)
                    {
                        case (int)SqlTextSearchMode.Contains:
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.Street.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.PatIndex:
                            //Requires triming
                            text = text.SanitizePatIndexInput();
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.Street) > 0);
                            break;
                        case (int)SqlTextSearchMode.FullTextSearchModel:
                            text = FullTextSearchModelUtil.Contains(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.Street.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.FreeText:
                            text = FullTextSearchModelUtil.FreeText(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.Street.Contains(text));
                            break;
                    }
                    break;
                // PostalCode is matched as text, not parsed as a number, so a partial code such as
                // a prefix still matches under Contains.
                case (int)EmployeeFilter.PostalCode:
                    switch (sqlTextSearchMode)
                    {
                        case (int)SqlTextSearchMode.Contains:
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.PostalCode.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.PatIndex:
                            //Requires triming
                            text = text.SanitizePatIndexInput();
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.PostalCode) > 0);
                            break;
                        case (int)SqlTextSearchMode.FullTextSearchModel:
                            text = FullTextSearchModelUtil.Contains(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.PostalCode.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.FreeText:
                            text = FullTextSearchModelUtil.FreeText(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.PostalCode.Contains(text));
                            break;
                    }
                    break;
                // The City branch matches Address.City.
                case (int)EmployeeFilter.City:
                    switch (sqlTextSearchMode)
                    {
                        case (int)SqlTextSearchMode.Contains:
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.City.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.PatIndex:
                            //Requires triming
                            text = text.SanitizePatIndexInput();
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.City) > 0);
                            break;
                        case (int)SqlTextSearchMode.FullTextSearchModel:
                            text = FullTextSearchModelUtil.Contains(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.City.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.FreeText:
                            text = FullTextSearchModelUtil.FreeText(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.City.Contains(text));
                            break;
                    }
                    break;
                // The Email branch matches Address.Email. Under Contains, a fragment such as a
                // domain part matches any address holding it.
                case (int)EmployeeFilter.Email:
                    switch (sqlTextSearchMode)
                    {
                        case (int)SqlTextSearchMode.Contains:
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.Email.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.PatIndex:
                            //Requires triming
                            text = text.SanitizePatIndexInput();
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.Email) > 0);
                            break;
                        case (int)SqlTextSearchMode.FullTextSearchModel:
                            text = FullTextSearchModelUtil.Contains(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.Email.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.FreeText:
                            text = FullTextSearchModelUtil.FreeText(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.Email.Contains(text));
                            break;
                    }
                    break;
                // LandLine is a separate column from MobileLine. The PhoneNumber filter searches
                // only MobileLine, so landline numbers are reached only through this code.
                case (int)EmployeeFilter.LandLine:
                    switch (sqlTextSearchMode)
                    {
                        case (int)SqlTextSearchMode.Contains:
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.LandLine.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.PatIndex:
                            //Requires triming
                            text = text.SanitizePatIndexInput();
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.LandLine) > 0);
                            break;
                        case (int)SqlTextSearchMode.FullTextSearchModel:
                            text = FullTextSearchModelUtil.Contains(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.LandLine.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.FreeText:
                            text = FullTextSearchModelUtil.FreeText(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.LandLine.Contains(text));
                            break;
                    }
                    break;
                // The MobileLine branch gives the same predicates as the PhoneNumber branch above.
                case (int)EmployeeFilter.MobileLine:
                    switch (sqlTextSearchMode)
                    {
                        case (int)SqlTextSearchMode.Contains:
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.MobileLine.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.PatIndex:
                            //Requires triming
                            text = text.SanitizePatIndexInput();
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.MobileLine) > 0);
                            break;
                        case (int)SqlTextSearchMode.FullTextSearchModel:
                            text = FullTextSearchModelUtil.Contains(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.MobileLine.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.FreeText:
                            text = FullTextSearchModelUtil.FreeText(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Address.MobileLine.Contains(text));
                            break;
                    }
                    break;
                // The PersonalFileNo filter code maps to Customer.PersonalFileNumber.
                case (int)EmployeeFilter.PersonalFileNo:
                    switch (sqlTextSearchMode)
                    {
                        case (int)SqlTextSearchMode.Contains:
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.PersonalFileNumber.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.PatIndex:
                            //Requires triming
                            text = text.SanitizePatIndexInput();
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.PersonalFileNumber) > 0);
                            break;
                        case (int)SqlTextSearchMode.FullTextSearchModel:
                            text = FullTextSearchModelUtil.Contains(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.PersonalFileNumber.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.FreeText:
                            text = FullTextSearchModelUtil.FreeText(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.PersonalFileNumber.Contains(text));
                            break;
                    }
                    break;
                // The Reference1 filter does a plain text search with no numeric attempt, unlike
                // the AccountNumber path, which uses the same column only as a fallback.
                case (int)EmployeeFilter.Reference1:
                    switch (sqlTextSearchMode)
                    {
                        case (int)SqlTextSearchMode.Contains:
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Reference1.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.PatIndex:
                            //Requires triming
                            text = text.SanitizePatIndexInput();
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference1) > 0);
                            break;
                        case (int)SqlTextSearchMode.FullTextSearchModel:
                            text = FullTextSearchModelUtil.Contains(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Reference1.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.FreeText:
                            text = FullTextSearchModelUtil.FreeText(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Reference1.Contains(text));
                            break;
                    }
                    break;
                // The Reference2 filter does a plain text search on the column that the
                // MemberNumber path uses as its fallback.
                case (int)EmployeeFilter.Reference2:
                    switch (sqlTextSearchMode)
                    {
                        case (int)SqlTextSearchMode.Contains:
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Reference2.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.PatIndex:
                            //Requires triming
                            text = text.SanitizePatIndexInput();
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference2) > 0);
                            break;
                        case (int)SqlTextSearchMode.FullTextSearchModel:
                            text = FullTextSearchModelUtil.Contains(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Reference2.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.FreeText:
                            text = FullTextSearchModelUtil.FreeText(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Reference2.Contains(text));
                            break;
                    }
                    break;
                // Reference3 is reachable only through this filter code; no numeric path falls
                // back to it.
                case (int)EmployeeFilter.Reference3:
                    switch (sqlTextSearchMode)
                    {
                        case (int)SqlTextSearchMode.Contains:
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Reference3.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.PatIndex:
                            //Requires triming
                            text = text.SanitizePatIndexInput();
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference3) > 0);
                            break;
                        case (int)SqlTextSearchMode.FullTextSearchModel:
                            text = FullTextSearchModelUtil.Contains(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Reference3.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.FreeText:
                            text = FullTextSearchModelUtil.FreeText(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Employee.Customer.Reference3.Contains(text));
                            break;
                    }
                    break;

                // Despite the filter name, this branch searches only the record's own Remarks
                // field and no customer columns. Its full-text modes use the ContainsAll and
                // FreeTextAll rewrites instead of the single-field ones.
                case (int)EmployeeFilter.All:
                    switch (sqlTextSearchMode)
                    {
                        case (int)SqlTextSearchMode.Contains:
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Remarks.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.PatIndex:
                            //Requires triming
                            text = text.SanitizePatIndexInput();
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => SqlFunctions.PatIndex(text, c.Remarks) > 0);
                            break;
                        case (int)SqlTextSearchMode.FullTextSearchModel:
                            text = FullTextSearchModelUtil.ContainsAll(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Remarks.Contains(text));
                            break;
                        case (int)SqlTextSearchMode.FreeText:
                            text = FullTextSearchModelUtil.FreeTextAll(text);
                            specification &= new DirectSpecification<TemporaryAccessControl>(c => c.Remarks.Contains(text));
                            break;
                        // This is the only inner switch with an explicit default, and it does the
                        // same as the others: it adds no condition.
                        default:
                            break;
                    }
                    break;
            }

            // Returns the input specification when no branch matched, or the input ANDed with
            // exactly one text predicate.
            return specification;
        }

        /// <summary>
        /// Fetch Defualt without check on Status.
        /// </summary>
        public static Specification<TemporaryAccessControl> DefaultSpec()
        {
            // A match-all specification that serves as the neutral starting point for combining
            // with the & operator, so a search with no text returns every record.
            return new TrueSpecification<TemporaryAccessControl>();
        }

        /// <summary>
        /// An exact match on the foreign key EmployeeId. The return type is the interface, so
        /// callers that want the &amp; operator defined on Specification need the concrete type.
        /// </summary>
        public static ISpecification<TemporaryAccessControl> TemporaryAccessControlWithEmployeeId(Guid employeeId)
        {
            return new DirectSpecification<TemporaryAccessControl>(x => x.EmployeeId == employeeId);
        }

        /// <summary>
        /// The public entry point for text search, taking the raw filter and mode codes straight
        /// from the caller.
        /// </summary>
        public static Specification<TemporaryAccessControl> TemporaryAccessControlFullText(string text, int employeeFilter, int sqlTextSearchMode)
        {
            var spec = DefaultSpec();
            // The same match-all instance is passed in and also ANDed outside. The extra true term
            // does not change which rows match, so the result equals the single text predicate, or
            // match-all when the text is blank.
            return spec & TextFilterSpec(spec, text, employeeFilter, sqlTextSearchMode);
        }

        /// <summary>
        /// Fetch Temporary Access Control Active specification
        /// Only relevant employees in are valid to process through.
        /// </summary>
        public static Specification<TemporaryAccessControl> ActiveTemporaryAccessControlWithEmployeeId(Guid employeeId) 
        {
            // The clock is read once, when the specification is built, and the captured values are
            // baked into the expression. Reusing the returned specification later still tests
            // against this moment, so build a new one for each check.
            var targetDate = DateTime.Now;
            // The time of day is taken from the same reading as the date, so the date and time
            // tests agree on one instant. Comparing with the local clock assumes the stored times
            // use the same local basis.
            var targetTime = targetDate.TimeOfDay;
            // A record matches only if it belongs to the employee, is not locked, has RecordStatus
            // exactly 2, and today falls in the date range, with both ends inclusive and compared
            // against today at midnight. The time window is then checked separately for each day
            // in that range. Because StartTime <= now <= EndTime must hold together, a window such
            // as 22:00 to 06:00 never matches: at 23:00 the EndTime test fails, and at 05:00 the
            // StartTime test fails.
            return new DirectSpecification<TemporaryAccessControl>(x => x.EmployeeId == employeeId
                                                                       && ! x.IsLocked
                                                                       && x.RecordStatus == 2
                                                                       /* All in this line need to be true and valid */
                                                                       //date within duration
                                                                       && x.Duration.StartDate <= targetDate.Date
                                                                       && x.Duration.EndDate >= targetDate.Date
                                                                       //time within duration
                                                                       && x.TimeDuration.StartTime <= targetTime
                                                                       && x.TimeDuration.EndTime >= targetTime
                                                                       );

        }

    }
}
