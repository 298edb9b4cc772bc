/*
 * Records one chart-of-account balance contributing to a report spool entry extension, following
 * the same pattern as the entry constituent but keyed by ReportSpoolEntryExtensionId. The factory
 * assigns a new identity, copies the extension id, account id, book balance and exception message
 * unchanged, and stamps CreatedDate with local time. Both navigation properties are virtual with
 * private setters. Code sets only the id fields, and Entity Framework resolves the related
 * extension and account.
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
    public static class ReportSpoolEntryExtensionConstituentFactory
    {
        public static ReportSpoolEntryExtensionConstituent CreateReportSpoolEntryExtensionConstituent(Guid reportSpoolEntryExtensionId, Guid chartOfAccountId, decimal bookBalance, string exceptionMessage)
        {
            var reportSpoolEntryExtensionConstituent = new ReportSpoolEntryExtensionConstituent();
            reportSpoolEntryExtensionConstituent.GenerateNewIdentity();
            reportSpoolEntryExtensionConstituent.ReportSpoolEntryExtensionId = reportSpoolEntryExtensionId;
            reportSpoolEntryExtensionConstituent.ChartOfAccountId = chartOfAccountId;
            reportSpoolEntryExtensionConstituent.BookBalance = bookBalance;
            reportSpoolEntryExtensionConstituent.ExceptionMessage = exceptionMessage;
            // DateTime.Now gives server-local time, so comparing it with UTC values would be off
            // by the server's offset.
            reportSpoolEntryExtensionConstituent.CreatedDate = DateTime.Now;
            return reportSpoolEntryExtensionConstituent;
        }
    }

    public class ReportSpoolEntryExtensionConstituent : Entity
    {
        public Guid ReportSpoolEntryExtensionId { get; set; }
        public virtual ReportSpoolEntryExtension ReportSpoolEntryExtension { get; private set; }
        public Guid ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }
        public decimal BookBalance { get; set; }
        public string ExceptionMessage { get; set; }
    }
}
