/*
 * Creates a report with a generated identity, the given fields and a local-time CreatedDate.
 * Unlike the branch and company factories, parentId is stored as given, so Guid.Empty stays a
 * non-null parent id.
 */
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.ReportAgg
{
    using Seedwork;
    using Infrastructure.Crosscutting.Framework.Utils;
    public static class ReportFactory
    {
        public static Report CreateReport(Guid? parentId, string reportName, string reportPath, string reportQuery, int category)
        {
            var report = new Report();
            report.GenerateNewIdentity();
            report.ParentId = parentId;
            report.ReportName = reportName;
            report.ReportPath = reportPath;
            report.ReportQuery = reportQuery;
            report.Category = category;
            report.CreatedDate = DateTime.Now;
            return report;
        }
    }
}
