/*
 * Defines the entity that links one report template to one chart of account by their ids. It also
 * provides a factory that creates a link with a new identity and a local creation date.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ReportTemplateAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ReportTemplateEntryAgg
{
    public class ReportTemplateEntry : Entity
    {
        public Guid ReportTemplateId { get; set; }
        /// <summary>
        /// The navigation properties have private setters and are not assigned by the factory.
        /// </summary>
        public virtual ReportTemplate ReportTemplate { get; private set; }
        public Guid ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }
    }

    public static class ReportTemplateEntryFactory
    {
        /// <summary>
        /// Stores both ids as given, with no check for Guid.Empty.
        /// </summary>
        public static ReportTemplateEntry CreateReportTemplateEntry(Guid reportTemplateId,Guid chartOfAccountId)
        {
            var @reportTemplateEntry = new ReportTemplateEntry();
            @reportTemplateEntry.GenerateNewIdentity();
            @reportTemplateEntry.ReportTemplateId = reportTemplateId;
            @reportTemplateEntry.ChartOfAccountId = chartOfAccountId;
            @reportTemplateEntry.CreatedDate = DateTime.Now;

            return @reportTemplateEntry;
        }
    }
}
