using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.ReportAgg
{
    using Seedwork;
    using Infrastructure.Crosscutting.Framework.Utils;
    /// <summary>
    /// Creates reports.
    /// </summary>
    public static class ReportFactory
    {
        /// <summary>
        /// parentId is stored as given. Unlike BranchFactory, Guid.Empty is not turned into null,
        /// so a report with an empty parent does not match ParentReports.
        /// </summary>
        public static Report CreateReport(Guid? parentId, string reportName, string reportPath, string reportQuery, int category)
        {
            var agency = new Report();
            agency.GenerateNewIdentity();
            agency.ParentId = parentId;
            agency.ReportName = reportName;
            agency.ReportPath = reportPath;
            agency.ReportQuery = reportQuery;
            agency.Category = category;
            agency.CreatedDate = DateTime.Now;
            return agency;
        }
    }
}
