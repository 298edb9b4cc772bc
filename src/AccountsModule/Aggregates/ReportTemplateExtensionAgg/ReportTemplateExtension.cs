/*
 * Defines a template-level extension: a spreadsheet cell reference plus an interval count and
 * type, attached to one report template. The factory assigns a new identity, copies the values,
 * narrows intervalType to byte and stamps a local CreatedDate. Interval stays a full int while
 * IntervalType is a byte, so only the type is limited to 0–255.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.ReportTemplateAgg;
using Domain.Seedwork;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ReportTemplateExtensionAgg
{
    public static class ReportTemplateExtensionFactory
    {
        public static ReportTemplateExtension CreateReportTemplateExtension(Guid reportTemplateId, string spreadsheetCellReference, int interval, int intervalType)
        {
            var reportTemplateExtension = new ReportTemplateExtension();
            reportTemplateExtension.GenerateNewIdentity();
            reportTemplateExtension.ReportTemplateId = reportTemplateId;
            reportTemplateExtension.SpreadsheetCellReference = spreadsheetCellReference;
            reportTemplateExtension.Interval = interval;
            // Without overflow checking, 256 becomes 0 rather than raising an error.
            reportTemplateExtension.IntervalType = (byte)intervalType;
            reportTemplateExtension.CreatedDate = DateTime.Now;
            return reportTemplateExtension;
        }
    }

    public class ReportTemplateExtension : Entity
    {
        public Guid ReportTemplateId { get; set; }
        public virtual ReportTemplate ReportTemplate { get; private set; }
        public string SpreadsheetCellReference { get; set; }
        public int Interval { get; set; }
        public byte IntervalType { get; set; }
    }
}
