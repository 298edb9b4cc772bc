/*
 * Builds Entity Framework query specifications for audit trail records: a date-range filter on
 * CreatedDate, optionally narrowed by a text filter on one chosen column. The public
 * AuditTrailWithDateRangeAndFullText first adjusts the end date and builds the range predicate. It
 * then passes that predicate to the private TextFilterSpec, which picks a column from the
 * AuditTrailFilter value and a matching style from the SqlTextSearchMode value. It prepares the
 * text if needed and joins one more predicate onto the specification with the & operator. Because
 * SqlFunctions.PatIndex maps only to SQL Server, the resulting specification has to be run through
 * a LINQ to Entities query rather than evaluated in memory.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Data.Entity.SqlServer;


namespace Domain.MainBoundedContext.Aggregates.AuditTrailAgg
{
    /// <summary>
    /// Specification for Audit Trail
    /// </summary>
    public static class AuditTrailSpecifications
    {

        /// <summary>
        /// Creates a text filter specification.
        /// </summary>
        /// <param name="specification">Specification to be altered.</param>
        /// <param name="text">Text for filter</param>
        /// <param name="auditTrailFilter">Audit Trail filter</param>
        /// <param name="sqlTextSearchMode">SQL Text Search Mode</param>
        /// <returns>Specification updated</returns>
        private static Specification<AuditTrail> TextFilterSpec(Specification<AuditTrail> specification, string text, int auditTrailFilter, int sqlTextSearchMode)
        {
            // Null, empty or whitespace-only text adds no condition, so the caller's specification
            // comes back as it was passed in.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The filter arrives as an int and is cast without validation; a value that
                // matches no case below is ignored and adds no condition, with no exception.
                switch ((AuditTrailFilter)auditTrailFilter)
                {
                    // Each column case below has the same four-mode shape; only the AuditTrail
                    // property being searched differs, so a change to one mode must be repeated in
                    // every column block to keep the columns consistent.
                    case AuditTrailFilter.EventType:

                        // Casting an unknown int to SqlTextSearchMode does not throw; it reaches
                        // the default branch and the text is dropped.
                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Simple:
                                // The lambda captures the variable text itself, not a copy of its
                                // value, so whatever text holds when the query runs is what gets
                                // matched; here it is the raw caller input.
                                specification &= new DirectSpecification<AuditTrail>(c => c.EventType.Contains(text));
                                break;
                            case SqlTextSearchMode.Like:
                                // Sanitizing replaces text before the lambda is built on the next
                                // line, and since only this one case runs, the captured variable
                                // keeps the sanitized value.
                                text = text.SanitizePatIndexInput();
                                // PatIndex returns the 1-based position of the first match, or 0
                                // when there is none, so "> 0" keeps rows where the pattern
                                // occurs. For example, with the Like mode on EventType, each row's
                                // EventType is tested against the sanitized pattern in SQL.
                                specification &= new DirectSpecification<AuditTrail>(c => SqlFunctions.PatIndex(text, c.EventType) > 0);
                                break;
                            case SqlTextSearchMode.Contains:
                                // The helper's output replaces text, and that transformed string
                                // is then matched with string.Contains, which Entity Framework
                                // turns into a SQL LIKE substring test on the column.
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.EventType.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeText:
                                // As with the Contains mode, the transformed text is matched by
                                // substring through string.Contains on the column.
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.EventType.Contains(text));
                                break;
                            // Unrecognized modes leave the specification unchanged.
                            default:
                                break;
                        }

                        // Every column case ends here, so at most one predicate is added per call.
                        break;
                    // Same four modes as EventType, applied to the Activity column.
                    case AuditTrailFilter.Activity:

                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Simple:
                                specification &= new DirectSpecification<AuditTrail>(c => c.Activity.Contains(text));
                                break;
                            case SqlTextSearchMode.Like:
                                // Sanitizing replaces text before the PatIndex lambda captures it.
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditTrail>(c => SqlFunctions.PatIndex(text, c.Activity) > 0);
                                break;
                            case SqlTextSearchMode.Contains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.Activity.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.Activity.Contains(text));
                                break;
                            default:
                                break;
                        }

                        break;
                    // Same four modes, applied to ApplicationDomainName.
                    case AuditTrailFilter.ApplicationDomainName:

                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Simple:
                                specification &= new DirectSpecification<AuditTrail>(c => c.ApplicationDomainName.Contains(text));
                                break;
                            case SqlTextSearchMode.Like:
                                // Sanitized text is what PatIndex receives as its pattern.
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditTrail>(c => SqlFunctions.PatIndex(text, c.ApplicationDomainName) > 0);
                                break;
                            case SqlTextSearchMode.Contains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.ApplicationDomainName.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.ApplicationDomainName.Contains(text));
                                break;
                            default:
                                break;
                        }

                        break;
                    // Same four modes, applied to ApplicationUserName.
                    case AuditTrailFilter.ApplicationUserName:

                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Simple:
                                specification &= new DirectSpecification<AuditTrail>(c => c.ApplicationUserName.Contains(text));
                                break;
                            case SqlTextSearchMode.Like:
                                // Sanitizing happens before the predicate captures text, as in
                                // every Like branch.
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditTrail>(c => SqlFunctions.PatIndex(text, c.ApplicationUserName) > 0);
                                break;
                            case SqlTextSearchMode.Contains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.ApplicationUserName.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.ApplicationUserName.Contains(text));
                                break;
                            default:
                                break;
                        }

                        break;
                    // Same four modes, applied to EnvironmentUserName.
                    case AuditTrailFilter.EnvironmentUserName:

                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Simple:
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentUserName.Contains(text));
                                break;
                            case SqlTextSearchMode.Like:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditTrail>(c => SqlFunctions.PatIndex(text, c.EnvironmentUserName) > 0);
                                break;
                            case SqlTextSearchMode.Contains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentUserName.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentUserName.Contains(text));
                                break;
                            default:
                                break;
                        }

                        break;
                    // Same four modes, applied to EnvironmentMachineName.
                    case AuditTrailFilter.EnvironmentMachineName:

                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Simple:
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentMachineName.Contains(text));
                                break;
                            case SqlTextSearchMode.Like:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditTrail>(c => SqlFunctions.PatIndex(text, c.EnvironmentMachineName) > 0);
                                break;
                            case SqlTextSearchMode.Contains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentMachineName.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentMachineName.Contains(text));
                                break;
                            default:
                                break;
                        }

                        break;
                    // Same four modes, applied to EnvironmentDomainName.
                    case AuditTrailFilter.EnvironmentDomainName:

                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Simple:
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentDomainName.Contains(text));
                                break;
                            case SqlTextSearchMode.Like:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditTrail>(c => SqlFunctions.PatIndex(text, c.EnvironmentDomainName) > 0);
                                break;
                            case SqlTextSearchMode.Contains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentDomainName.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentDomainName.Contains(text));
                                break;
                            default:
                                break;
                        }

                        break;
                    // Same four modes, applied to EnvironmentOSVersion.
                    case AuditTrailFilter.EnvironmentOSVersion:

                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Simple:
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentOSVersion.Contains(text));
                                break;
                            case SqlTextSearchMode.Like:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditTrail>(c => SqlFunctions.PatIndex(text, c.EnvironmentOSVersion) > 0);
                                break;
                            case SqlTextSearchMode.Contains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentOSVersion.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentOSVersion.Contains(text));
                                break;
                            default:
                                break;
                        }

                        break;
                    // Same four modes, applied to EnvironmentMACAddress.
                    case AuditTrailFilter.EnvironmentMACAddress:

                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Simple:
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentMACAddress.Contains(text));
                                break;
                            case SqlTextSearchMode.Like:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditTrail>(c => SqlFunctions.PatIndex(text, c.EnvironmentMACAddress) > 0);
                                break;
                            case SqlTextSearchMode.Contains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentMACAddress.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentMACAddress.Contains(text));
                                break;
                            default:
                                break;
                        }

                        break;
                    // Same four modes, applied to EnvironmentMotherboardSerialNumber.
                    case AuditTrailFilter.EnvironmentMotherboardSerialNumber:

                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Simple:
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentMotherboardSerialNumber.Contains(text));
                                break;
                            case SqlTextSearchMode.Like:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditTrail>(c => SqlFunctions.PatIndex(text, c.EnvironmentMotherboardSerialNumber) > 0);
                                break;
                            case SqlTextSearchMode.Contains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentMotherboardSerialNumber.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentMotherboardSerialNumber.Contains(text));
                                break;
                            default:
                                break;
                        }

                        break;
                    // Same four modes, applied to EnvironmentProcessorId.
                    case AuditTrailFilter.EnvironmentProcessorId:

                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Simple:
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentProcessorId.Contains(text));
                                break;
                            case SqlTextSearchMode.Like:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditTrail>(c => SqlFunctions.PatIndex(text, c.EnvironmentProcessorId) > 0);
                                break;
                            case SqlTextSearchMode.Contains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentProcessorId.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentProcessorId.Contains(text));
                                break;
                            default:
                                break;
                        }

                        break;
                    // Same four modes, applied to EnvironmentIPAddress, the last column this
                    // method can filter.
                    case AuditTrailFilter.EnvironmentIPAddress:

                        switch ((SqlTextSearchMode)sqlTextSearchMode)
                        {
                            case SqlTextSearchMode.Simple:
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentIPAddress.Contains(text));
                                break;
                            case SqlTextSearchMode.Like:
                                text = text.SanitizePatIndexInput();
                                specification &= new DirectSpecification<AuditTrail>(c => SqlFunctions.PatIndex(text, c.EnvironmentIPAddress) > 0);
                                break;
                            case SqlTextSearchMode.Contains:
                                text = FullTextSearchModelUtil.Contains(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentIPAddress.Contains(text));
                                break;
                            case SqlTextSearchMode.FreeText:
                                text = FullTextSearchModelUtil.FreeText(text);
                                specification &= new DirectSpecification<AuditTrail>(c => c.EnvironmentIPAddress.Contains(text));
                                break;
                            default:
                                break;
                        }

                        break;
                }
            }

            // Returns the passed-in specification, joined with at most one text predicate; an
            // unknown filter or mode, or blank text, returns it untouched.
            return specification;
        }


        /// <summary>
        /// Query for AuditTrail with date range and full text filter massively
        /// </summary>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <param name="text">Text for filtering or null</param>
        /// <param name="auditTrailFilter">Audit Trail filter</param>
        /// <param name="sqlTextSearchMode">SQL Text Search Mode</param>
        /// <returns>A query that may be used to obtain the audit trail</returns>
        public static ISpecification<AuditTrail> AuditTrailWithDateRangeAndFullText(DateTime startDate, DateTime endDate, string text, int auditTrailFilter, int sqlTextSearchMode)
        {
            // The end date is adjusted before the range lambda is built; since the lambda captures
            // endDate, the adjusted value is what the query compares against.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            // Both bounds are inclusive: a record whose CreatedDate equals startDate or the
            // adjusted endDate is kept.
            var spec = new DirectSpecification<AuditTrail>(x => x.CreatedDate >= startDate
                        && x.CreatedDate <= endDate);


            // TextFilterSpec starts from spec itself, so the date bounds appear in both operands
            // of the final &. With blank text, the result is spec joined with itself. With text
            // such as "abc" on Activity in Simple mode, rows must also have an Activity containing
            // "abc".
            return spec & TextFilterSpec(spec, text, auditTrailFilter, sqlTextSearchMode);


        }
    }
}
