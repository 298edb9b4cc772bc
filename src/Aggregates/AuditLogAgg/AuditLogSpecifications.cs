/*
 * Builds Entity Framework query specifications that select audit log rows by creation date range,
 * optionally pinned to one exact record id, and optionally narrowed by a text search on one chosen
 * column. Both public factories first build the date predicate and then hand it to TextFilterSpec.
 * TextFilterSpec adds at most one text predicate, picked by two integers: one selects the column
 * through AuditLogFilter and the other selects the match style through SqlTextSearchMode. Blank
 * text, or integers that match no enum member, leave the date predicate as the only filter.
 * Nothing is queried here; the returned specification carries the predicates for a caller to
 * apply.
 */
using Domain.Seedwork.Specification;
using System;
using System.Data.Entity.SqlServer;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.Aggregates.AuditLogAgg
{
    /// <summary>
    /// Holds only static factory methods and no fields, so each call builds a new predicate from
    /// its own arguments and calls cannot affect one another.
    /// </summary>
    public static class AuditLogSpecifications
    {
        /// <summary>
        /// Returns the given specification with one extra text predicate combined in by &amp;, or
        /// returns it unchanged. The column and the match style arrive as ints and are cast to
        /// enums, so callers can pass raw numeric values. There are fourteen column cases, and each
        /// one repeats the same four match styles. A change to how one style works must therefore
        /// be copied into every column block, or searches will behave differently depending on the
        /// column picked.
        /// </summary>
        private static Specification<AuditLog> TextFilterSpec(Specification<AuditLog> specification, string text, int auditLogFilter, int sqlTextSearchMode)
        {
            // Null, empty and whitespace-only text all skip the switch entirely. For example, a
            // search text of "   " returns the date-only specification, so a blank search box
            // lists every row in the date range.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Casting an int to an enum never throws. A value such as 99 becomes an
                // AuditLogFilter that matches no case below, the switch adds nothing, and the
                // specification comes back without a text filter.
                var filter = (AuditLogFilter)auditLogFilter;
                // Exactly one column case can run per call, and each case ends in break. As a
                // result, at most one text predicate is ever added, and text is rewritten at most
                // once.
                switch (filter)
                {
                    case AuditLogFilter.EventType:
                        // The mode int is cast the same unchecked way. A mode that matches none of
                        // the four cases falls out of this inner switch without adding any filter,
                        // even when the column was recognised.
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                // Entity Framework translates string Contains into a SQL LIKE
                                // substring test. For example, text "Upd" keeps rows whose
                                // EventType is "Update". The &= rebinds only the local parameter,
                                // so the caller's own variable still refers to the specification
                                // it passed in.
                                specification &= new DirectSpecification<AuditLog>(c => c.EventType.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                // The sanitized value overwrites text before the lambda on the
                                // next line is built. Because the lambda captures the variable
                                // rather than a copy of its value, the query uses the sanitized
                                // form and never the raw input.
                                text = text.SanitizePatIndexInput();
                                // PATINDEX returns the 1-based start position of the first match,
                                // or 0 when there is none, so > 0 means "found". For example, the
                                // pattern '%dat%' against 'Update' gives 3 and the row is kept.
                                // SqlFunctions methods only work when Entity Framework translates
                                // the expression to SQL; evaluated in memory, they throw
                                // NotSupportedException.
                                specification &= new DirectSpecification<AuditLog>(c => SqlFunctions.PatIndex(text, c.EventType) > 0);
                                break;
                            case SqlTextSearchMode.ContainsFullText:
                                // The column test here is the same Contains call used by the plain
                                // mode. Only the search string differs, because it has first been
                                // passed through the full-text helper.
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.EventType.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeTextFullText:
                                // As in the previous mode, only the search string changes, this
                                // time passed through the FreeText helper. The predicate itself is
                                // still the substring Contains on EventType.
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.EventType.Contains(text));
                                break;
                        }
                        break;
                    // The TableName block mirrors the EventType block line for line, with only the
                    // property in each lambda changed. The same holds for every column block that
                    // follows.
                    case AuditLogFilter.TableName:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<AuditLog>(c => c.TableName.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditLog>(c => SqlFunctions.PatIndex(text, c.TableName) > 0);
                                break;
                            case SqlTextSearchMode.ContainsFullText:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.TableName.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeTextFullText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.TableName.Contains(text));
                                break;
                        }
                        break;
                    // In AuditLogWithRecordIdDateRangeAndFullText, this column is already fixed by
                    // an equality test. The text test then only decides whether that single
                    // record's rows are kept at all.
                    case AuditLogFilter.RecordID:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<AuditLog>(c => c.RecordID.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditLog>(c => SqlFunctions.PatIndex(text, c.RecordID) > 0);
                                break;
                            case SqlTextSearchMode.ContainsFullText:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.RecordID.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeTextFullText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.RecordID.Contains(text));
                                break;
                        }
                        break;
                    // Each match style here works on the narration text exactly as it does on the
                    // shorter columns. A long narration is matched as one string, not word by
                    // word, in the Contains and PatIndex modes.
                    case AuditLogFilter.AdditionalNarration:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<AuditLog>(c => c.AdditionalNarration.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditLog>(c => SqlFunctions.PatIndex(text, c.AdditionalNarration) > 0);
                                break;
                            case SqlTextSearchMode.ContainsFullText:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.AdditionalNarration.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeTextFullText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.AdditionalNarration.Contains(text));
                                break;
                        }
                        break;
                    case AuditLogFilter.ApplicationDomainName:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<AuditLog>(c => c.ApplicationDomainName.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditLog>(c => SqlFunctions.PatIndex(text, c.ApplicationDomainName) > 0);
                                break;
                            case SqlTextSearchMode.ContainsFullText:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.ApplicationDomainName.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeTextFullText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.ApplicationDomainName.Contains(text));
                                break;
                        }
                        break;
                    // The application user name and the environment user name below are separate
                    // properties. Choosing one filter never searches the other.
                    case AuditLogFilter.ApplicationUserName:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<AuditLog>(c => c.ApplicationUserName.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditLog>(c => SqlFunctions.PatIndex(text, c.ApplicationUserName) > 0);
                                break;
                            case SqlTextSearchMode.ContainsFullText:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.ApplicationUserName.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeTextFullText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.ApplicationUserName.Contains(text));
                                break;
                        }
                        break;
                    case AuditLogFilter.EnvironmentUserName:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentUserName.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditLog>(c => SqlFunctions.PatIndex(text, c.EnvironmentUserName) > 0);
                                break;
                            case SqlTextSearchMode.ContainsFullText:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentUserName.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeTextFullText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentUserName.Contains(text));
                                break;
                        }
                        break;
                    case AuditLogFilter.EnvironmentMachineName:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentMachineName.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditLog>(c => SqlFunctions.PatIndex(text, c.EnvironmentMachineName) > 0);
                                break;
                            case SqlTextSearchMode.ContainsFullText:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentMachineName.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeTextFullText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentMachineName.Contains(text));
                                break;
                        }
                        break;
                    case AuditLogFilter.EnvironmentDomainName:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentDomainName.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditLog>(c => SqlFunctions.PatIndex(text, c.EnvironmentDomainName) > 0);
                                break;
                            case SqlTextSearchMode.ContainsFullText:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentDomainName.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeTextFullText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentDomainName.Contains(text));
                                break;
                        }
                        break;
                    case AuditLogFilter.EnvironmentOSVersion:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentOSVersion.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditLog>(c => SqlFunctions.PatIndex(text, c.EnvironmentOSVersion) > 0);
                                break;
                            case SqlTextSearchMode.ContainsFullText:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentOSVersion.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeTextFullText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentOSVersion.Contains(text));
                                break;
                        }
                        break;
                    // Matching is literal on the stored string. For example, "00:1A" does not
                    // match a value stored as "00-1A" in Contains mode, because LIKE compares
                    // characters exactly apart from its own wildcards.
                    case AuditLogFilter.EnvironmentMACAddress:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentMACAddress.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditLog>(c => SqlFunctions.PatIndex(text, c.EnvironmentMACAddress) > 0);
                                break;
                            case SqlTextSearchMode.ContainsFullText:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentMACAddress.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeTextFullText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentMACAddress.Contains(text));
                                break;
                        }
                        break;
                    case AuditLogFilter.EnvironmentMotherboardSerialNumber:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentMotherboardSerialNumber.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditLog>(c => SqlFunctions.PatIndex(text, c.EnvironmentMotherboardSerialNumber) > 0);
                                break;
                            case SqlTextSearchMode.ContainsFullText:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentMotherboardSerialNumber.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeTextFullText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentMotherboardSerialNumber.Contains(text));
                                break;
                        }
                        break;
                    case AuditLogFilter.EnvironmentProcessorId:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentProcessorId.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditLog>(c => SqlFunctions.PatIndex(text, c.EnvironmentProcessorId) > 0);
                                break;
                            case SqlTextSearchMode.ContainsFullText:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentProcessorId.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeTextFullText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentProcessorId.Contains(text));
                                break;
                        }
                        break;
                    // This is the last column case. An AuditLogFilter value not listed in this
                    // switch skips text filtering instead of raising an error.
                    case AuditLogFilter.EnvironmentIPAddress:
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Contains:
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentIPAddress.Contains(text));
                                break;
                            case SqlTextSearchMode.PatIndex:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditLog>(c => SqlFunctions.PatIndex(text, c.EnvironmentIPAddress) > 0);
                                break;
                            case SqlTextSearchMode.ContainsFullText:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentIPAddress.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeTextFullText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditLog>(c => c.EnvironmentIPAddress.Contains(text));
                                break;
                        }
                        break;
                }
            }
            // Reached in all paths: blank text, an unknown column or mode, and after any matched
            // case. When nothing matched, the value returned is the same specification reference
            // the caller passed in.
            return specification;
        }

        /// <summary>
        /// Finds audit rows whose CreatedDate lies between startDate and endDate, both ends
        /// inclusive, plus the optional text filter. The filter and mode ints are passed straight
        /// through to TextFilterSpec unchecked.
        /// </summary>
        public static ISpecification<AuditLog> AuditLogWithDateRangeAndFullText(DateTime startDate, DateTime endDate, string text, int auditLogFilter, int sqlTextSearchMode)
        {
            // endDate goes through AdjustTimeSpan before it is used in the inclusive <=
            // comparison, while startDate is used exactly as given. Any change to how the range is
            // bounded has to consider both lines together.
            endDate = endDate.AdjustTimeSpan();
            // If startDate is later than endDate, no row can satisfy both comparisons, so the
            // result is empty rather than an error.
            DirectSpecification<AuditLog> spec = new DirectSpecification<AuditLog>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);
            // spec appears twice: as the left operand, and inside TextFilterSpec's result, which
            // is built on top of it. A row passes only when it is in range and matches the text.
            // With blank text, the result is spec & spec, which selects the same rows as the date
            // range alone.
            return spec & TextFilterSpec(spec, text, auditLogFilter, sqlTextSearchMode);
        }

        /// <summary>
        /// Works like the date-range factory, but every row must also have RecordID equal to
        /// recordId. When auditLogFilter selects RecordID, the text is tested against that same
        /// column. For example, with recordId "INV-17" in Contains mode, text "17" keeps that
        /// record's rows, while text "99" returns none.
        /// </summary>
        public static ISpecification<AuditLog> AuditLogWithRecordIdDateRangeAndFullText(string recordId, DateTime startDate, DateTime endDate, string text, int auditLogFilter, int sqlTextSearchMode)
        {
            // This is the same end-of-range adjustment as in the date-only factory. Both factories
            // must stay in step so that the same dates give the same range.
            endDate = endDate.AdjustTimeSpan();
            // The equality test on RecordID comes first in the AND chain, but the order does not
            // change which rows match. All three conditions must hold together.
            DirectSpecification<AuditLog> spec = new DirectSpecification<AuditLog>(x => x.RecordID == recordId && x.CreatedDate >= startDate && x.CreatedDate <= endDate);
            // The combined result requires the record id, the date range and any text predicate.
            // As in the other factory, a blank text gives back the base specification combined
            // with itself.
            return spec & TextFilterSpec(spec, text, auditLogFilter, sqlTextSearchMode);
        }
    }
}
