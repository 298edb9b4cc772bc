/*
 * Records one chart-of-account contribution to a report spool entry: the account, its book balance
 * and an optional exception message. The factory assigns a new identity, copies the four values as
 * given and stamps CreatedDate with local time. It does not check that either id refers to an
 * existing row.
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
    public static class ReportSpoolEntryConstituentFactory
    {
        public static ReportSpoolEntryConstituent CreateReportSpoolEntryConstituent(Guid reportSpoolEntryId, Guid chartOfAccountId, decimal bookBalance, string exceptionMessage)
        {
            var reportSpoolEntryConstituent = new ReportSpoolEntryConstituent();
            reportSpoolEntryConstituent.GenerateNewIdentity();
            reportSpoolEntryConstituent.ReportSpoolEntryId = reportSpoolEntryId;
            reportSpoolEntryConstituent.ChartOfAccountId = chartOfAccountId;
            reportSpoolEntryConstituent.BookBalance = bookBalance;
            // A null message is stored as null, and the text search in the constituent
            // specification never matches it.
            reportSpoolEntryConstituent.ExceptionMessage = exceptionMessage;
            reportSpoolEntryConstituent.CreatedDate = DateTime.Now;
            return reportSpoolEntryConstituent;
        }
    }

    public class ReportSpoolEntryConstituent : Entity
    {
        public Guid ReportSpoolEntryId { get; set; }
        /// <summary>
        /// These navigations are resolved from ReportSpoolEntryId and ChartOfAccountId; code sets
        /// only those ids.
        /// </summary>
        public virtual ReportSpoolEntry ReportSpoolEntry { get; private set; }
        public Guid ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }
        public decimal BookBalance { get; set; }
        public string ExceptionMessage { get; set; }
    }
}
