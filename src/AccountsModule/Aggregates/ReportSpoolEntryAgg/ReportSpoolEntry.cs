/*
 * Creates report spool entries, each linking a report spool to a report template, and optionally
 * to a parent template, and describing one spreadsheet cell and how its value is computed. The
 * factory fills identity, links, description and computation settings and stamps the creation
 * time. CellValue, Status and ExceptionMessage keep their defaults (0, 0, null) until other code
 * sets them.
 */
using System;
using System.Data.Entity;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ReportSpoolAgg;
using Domain.Seedwork;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ReportTemplateAgg;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ReportSpoolEntryAgg
{
    public static class ReportSpoolEntryFactory
    {
        public static ReportSpoolEntry CreateReportSpoolEntry(Guid reportSpoolId, Guid reportTemplateId, Guid? parentReportTemplateId, string description, string cellReference, int cellValueComputationMode, string cellValueComputationTag, bool absoluteCellValue)
        {
            var reportSpoolEntry = new ReportSpoolEntry();
            reportSpoolEntry.GenerateNewIdentity();
            reportSpoolEntry.ReportSpoolId = reportSpoolId;
            reportSpoolEntry.ReportTemplateId = reportTemplateId;
            // A null value means the entry has no parent template.
            reportSpoolEntry.ParentReportTemplateId = parentReportTemplateId;
            reportSpoolEntry.Description = description;
            reportSpoolEntry.CellReference = cellReference;
            // Unless compiled with overflow checking, out-of-range input wraps instead of failing:
            // 300 becomes 44 and -1 becomes 255.
            reportSpoolEntry.CellValueComputationMode = (byte)cellValueComputationMode;
            reportSpoolEntry.CellValueComputationTag = cellValueComputationTag;
            reportSpoolEntry.AbsoluteCellValue = absoluteCellValue;
            // This is local server time, not UTC.
            reportSpoolEntry.CreatedDate = DateTime.Now;
            return reportSpoolEntry;
        }
    }

    public class ReportSpoolEntry : Entity
    {
        public Guid ReportSpoolId { get; set; }
        /// <summary>
        /// The navigation properties are virtual with private setters, so code assigns only the
        /// matching Id values and Entity Framework resolves the related rows.
        /// </summary>
        public virtual ReportSpool ReportSpool { get; private set; }
        public Guid ReportTemplateId { get; set; }
        public virtual ReportTemplate ReportTemplate { get; private set; }
        public Guid? ParentReportTemplateId { get; set; }
        public virtual ReportTemplate ParentReportTemplate { get; private set; }
        public string Description { get; set; }
        public string CellReference { get; set; }
        public byte CellValueComputationMode { get; set; }
        public string CellValueComputationTag { get; set; }
        public decimal CellValue { get; set; }
        public byte Status { get; set; }
        public bool AbsoluteCellValue { get; set; }
        public string ExceptionMessage { get; set; }
    }
}
