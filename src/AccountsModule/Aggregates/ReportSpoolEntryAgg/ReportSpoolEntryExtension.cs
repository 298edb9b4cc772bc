/*
 * Creates per-interval extensions of a report spool entry, each with its own cell reference plus
 * an interval count and an interval type. The factory copies those values, narrows intervalType to
 * byte and stamps a local CreatedDate. CellValue stays 0 and ExceptionMessage stays null until set
 * elsewhere.
 */
using System;
using System.Data.Entity;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ReportSpoolAgg;
using Domain.Seedwork;
using System.ComponentModel.DataAnnotations.Schema;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ReportTemplateAgg;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ReportSpoolEntryAgg
{
    public class ReportSpoolEntryExtensionFactory
    {
        public static ReportSpoolEntryExtension CreateReportSpoolEntryExtension(Guid reportSpoolEntryId, string cellReference, int interval, int intervalType)
        {
            var reportSpoolEntry = new ReportSpoolEntryExtension();
            reportSpoolEntry.GenerateNewIdentity();
            reportSpoolEntry.ReportSpoolEntryId = reportSpoolEntryId;
            reportSpoolEntry.CellReference = cellReference;
            reportSpoolEntry.Interval = interval;
            // Without overflow checking, out-of-range values wrap; for example, 257 becomes 1.
            reportSpoolEntry.IntervalType = (byte)intervalType;
            reportSpoolEntry.CreatedDate = DateTime.Now;
            return reportSpoolEntry;
        }
    }

    public class ReportSpoolEntryExtension : Entity
    {
        public Guid ReportSpoolEntryId { get; set; }
        /// <summary>
        /// This navigation is resolved from ReportSpoolEntryId; code sets only the id.
        /// </summary>
        public virtual ReportSpoolEntry ReportSpoolEntry { get; private set; }
        public int Interval { get; set; }
        public byte IntervalType { get; set; }
        public string CellReference { get; set; }
        public decimal CellValue { get; set; }
        public string ExceptionMessage { get; set; }
    }
}
