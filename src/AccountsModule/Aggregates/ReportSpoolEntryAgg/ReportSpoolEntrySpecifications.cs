/*
 * Builds specifications that select ReportSpoolEntry rows: all entries of a spool, entries
 * matching a status and search text, or status-1 entries younger than a day limit, checked on the
 * database.
 */
using System;
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;
using Domain.MainBoundedContext.AccountsModule.Aggregates.PayToFosaEventEntryAgg;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ReportSpoolEntryAgg
{
    public static class ReportSpoolEntrySpecifications
    {
        public static Specification<ReportSpoolEntry> DefaultSpec()
        {
            Specification<ReportSpoolEntry> specification = new TrueSpecification<ReportSpoolEntry>();
            return specification;
        }

        public static Specification<ReportSpoolEntry> ReportSpoolEntryWithReportSpoolId(Guid reportSpoolId)
        {
            Specification<ReportSpoolEntry> specification = DefaultSpec();
            // Guid.Empty skips the id condition, so passing it returns the entries of every spool.
            if (reportSpoolId != Guid.Empty)
            {
                var spec = new DirectSpecification<ReportSpoolEntry>(c => c.ReportSpoolId == reportSpoolId);
                specification &= spec;
            }
            return specification;
        }

        public static Specification<ReportSpoolEntry> ReportSpoolEntryWithReportSpoolId(Guid reportSpoolId, int status, string text)
        {
            Specification<ReportSpoolEntry> specification = new DirectSpecification<ReportSpoolEntry>(c => c.ReportSpoolId == reportSpoolId && c.Status == status);

            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec1 = new DirectSpecification<ReportSpoolEntry>(c => c.Description.Contains(text));
                var spec2 = new DirectSpecification<ReportSpoolEntry>(c => c.CellReference.Contains(text));
                var spec3 = new DirectSpecification<ReportSpoolEntry>(c => c.CreatedBy.Contains(text));

                // &= applies to the whole OR chain, so the id and status stay required and any one
                // of the three text matches is enough.
                specification &= spec1 | spec2 | spec3;
            }
            return specification;
        }
        public static Specification<ReportSpoolEntry> QueableReportSpoolEntries(int daysCap)
        {
            // SQL Server DATEDIFF with DD counts the midnight boundaries crossed, measured against
            // the database clock. So daysCap 0 keeps only entries created today, and an entry
            // created at 23:59 yesterday counts as 1 day old at 00:01.
            var specification = new DirectSpecification<ReportSpoolEntry>(c => SqlFunctions.DateDiff("DD", c.CreatedDate, SqlFunctions.GetDate()) <= daysCap
                && c.Status == 1);
            return specification;
        }
    }
}
