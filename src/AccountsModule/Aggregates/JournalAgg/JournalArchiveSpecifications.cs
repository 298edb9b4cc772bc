/*
 * Builds query specifications that select archived journals for searching and lookups. The first
 * method always bounds CreatedDate by an inclusive date range, then adds at most one text
 * condition on the field picked by the filter code. The second method keeps only journals whose
 * age on the database server is within a day cap, optionally narrowed to any of a set of alternate
 * channel log ids. Both compose DirectSpecification parts with the specification & and |
 * operators. The PatIndex and DateDiff conditions are SqlFunctions calls, so they are meant to be
 * translated into SQL rather than run in memory.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity.SqlServer;
using System;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using Infrastructure.Crosscutting.Framework.Extensions;
using Domain.MainBoundedContext.AccountsModule.Aggregates.JournalEntryAgg;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.JournalAgg
{
    public static class JournalArchiveSpecifications
    {
        #region Journal Specifications

        /// <summary>
        /// Searches archived journals within a date range, with optional text matched against one
        /// field chosen by journalFilter.
        /// </summary>
        public static ISpecification<JournalArchive> JournalArchiveWithDateRangeAndFullText(DateTime startDate, DateTime endDate, string text, int journalFilter)
        {
            // The end date goes through AdjustTimeSpan before it is used as the inclusive upper
            // bound on CreatedDate.
            endDate = endDate.AdjustTimeSpan();
            Specification<JournalArchive> spec = new DirectSpecification<JournalArchive>(c => c.CreatedDate >= startDate && c.CreatedDate <= endDate);

            // Null, empty or whitespace-only text skips every field filter, so only the date range
            // applies.
            if (string.IsNullOrWhiteSpace(text)) return spec;

            // The sanitized text is used as the PATINDEX pattern below; PATINDEX returns the
            // 1-based position of a match or 0 when there is none, so "> 0" means the field
            // contains the pattern.
            text = text.SanitizePatIndexInput();

            // The int is cast straight to the enum; a value with no matching case falls to default
            // and adds nothing.
            switch ((JournalFilter)journalFilter)
            {
                case JournalFilter.PostingPeriod:
                    spec &= new DirectSpecification<JournalArchive>(c => SqlFunctions.PatIndex(text, c.PostingPeriod.Description) > 0);
                    break;
                case JournalFilter.Branch:
                    spec &= new DirectSpecification<JournalArchive>(c => SqlFunctions.PatIndex(text, c.Branch.Description) > 0);
                    break;
                case JournalFilter.TotalValue:
                    decimal totalValue;
                    // Punctuation is stripped before parsing with the current culture; if parsing
                    // fails, no value condition is added and the result is the date range alone.
                    bool parseSuccess = decimal.TryParse(text.StripPunctuation(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out totalValue);
                    // This is an exact decimal equality, not a pattern match like the other cases.
                    if (parseSuccess) spec &= new DirectSpecification<JournalArchive>(x => x.TotalValue == totalValue);
                    break;
                case JournalFilter.PrimaryDescription:
                    spec &= new DirectSpecification<JournalArchive>(c => SqlFunctions.PatIndex(text, c.PrimaryDescription) > 0);
                    break;
                case JournalFilter.SecondaryDescription:
                    spec &= new DirectSpecification<JournalArchive>(c => SqlFunctions.PatIndex(text, c.SecondaryDescription) > 0);
                    break;
                case JournalFilter.Reference:
                    spec &= new DirectSpecification<JournalArchive>(c => SqlFunctions.PatIndex(text, c.Reference) > 0);
                    break;
                case JournalFilter.ApplicationUserName:
                    spec &= new DirectSpecification<JournalArchive>(c => SqlFunctions.PatIndex(text, c.ApplicationUserName) > 0);
                    break;
                case JournalFilter.EnvironmentUserName:
                    spec &= new DirectSpecification<JournalArchive>(c => SqlFunctions.PatIndex(text, c.EnvironmentUserName) > 0);
                    break;
                case JournalFilter.EnvironmentMachineName:
                    spec &= new DirectSpecification<JournalArchive>(c => SqlFunctions.PatIndex(text, c.EnvironmentMachineName) > 0);
                    break;
                case JournalFilter.EnvironmentDomainName:
                    spec &= new DirectSpecification<JournalArchive>(c => SqlFunctions.PatIndex(text, c.EnvironmentDomainName) > 0);
                    break;
                case JournalFilter.EnvironmentOSVersion:
                    spec &= new DirectSpecification<JournalArchive>(c => SqlFunctions.PatIndex(text, c.EnvironmentOSVersion) > 0);
                    break;
                case JournalFilter.EnvironmentMACAddress:
                    spec &= new DirectSpecification<JournalArchive>(c => SqlFunctions.PatIndex(text, c.EnvironmentMACAddress) > 0);
                    break;
                case JournalFilter.EnvironmentMotherboardSerialNumber:
                    spec &= new DirectSpecification<JournalArchive>(c => SqlFunctions.PatIndex(text, c.EnvironmentMotherboardSerialNumber) > 0);
                    break;
                case JournalFilter.EnvironmentProcessorId:
                    spec &= new DirectSpecification<JournalArchive>(c => SqlFunctions.PatIndex(text, c.EnvironmentProcessorId) > 0);
                    break;
                case JournalFilter.EnvironmentIPAddress:
                    spec &= new DirectSpecification<JournalArchive>(c => SqlFunctions.PatIndex(text, c.EnvironmentIPAddress) > 0);
                    break;
                default:
                    break;
            }

            return spec;
        }

        /// <summary>
        /// Selects archived journals created within daysCap days of the server date, optionally
        /// restricted to a list of alternate channel log ids.
        /// </summary>
        public static ISpecification<JournalArchive> JournalArchiveWithAlternateChannelLogId(int daysCap, params Guid[] alternateChannelLogIds)
        {
            // DATEDIFF with "DD" counts day boundaries crossed, not elapsed 24-hour periods; a
            // journal created at 23:59 and checked at 00:01 the next day counts as 1 day, and
            // daysCap 0 keeps only journals stamped on the current server date.
            Specification<JournalArchive> spec = new DirectSpecification<JournalArchive>(x => SqlFunctions.DateDiff("DD", x.CreatedDate, SqlFunctions.GetDate()) <= daysCap);
            var alternateChannelLogIdSpecs = new List<Specification<JournalArchive>>();

            // A null or empty id array leaves only the age condition.
            if (alternateChannelLogIds != null)
            {
                Array.ForEach(alternateChannelLogIds, alternateChannelLogId =>
                {
                    // Each lambda captures its own callback parameter, so every specification
                    // compares against its own id.
                    var alternateChannelLogIdSpec = new DirectSpecification<JournalArchive>(x => x.AlternateChannelLogId == alternateChannelLogId);
                    alternateChannelLogIdSpecs.Add(alternateChannelLogIdSpec);
                });

                if (alternateChannelLogIdSpecs.Any())
                {
                    // The id conditions are OR-ed together, starting from the first; with ids A, B
                    // and C the result is (A | B) | C. That whole group is then AND-ed with the
                    // age condition.
                    Specification<JournalArchive> channelSpec = alternateChannelLogIdSpecs[0];

                    for (int i = 1; i < alternateChannelLogIdSpecs.Count; i++)
                    {
                        channelSpec = channelSpec | alternateChannelLogIdSpecs[i];
                    }

                    spec = spec & channelSpec;
                }
            }

            return spec;
        }
        #endregion
    }
}
