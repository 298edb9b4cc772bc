/*
 * Selects spool entry extensions either by their direct parent entry or by the spool that entry
 * belongs to.
 */
using System;
using System.Linq.Expressions;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ReportSpoolEntryAgg;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ReportSpoolEntryAgg
{
    public static class ReportSpoolEntryExtensionSpecifications
    {
        public static Specification<ReportSpoolEntryExtension> ReportSpoolEntryExtensionWithReportSpoolEntryId(Guid reportSpoolEntryId)
        {
            Specification<ReportSpoolEntryExtension> specification = new DirectSpecification<ReportSpoolEntryExtension>(c => c.ReportSpoolEntryId == reportSpoolEntryId);
            return specification;
        }

        public static Specification<ReportSpoolEntryExtension> ReportSpoolEntryExtensionWithReportSpoolId(Guid reportSpoolId)
        {
            // Walks from ReportSpoolEntry to ReportSpool, so the query joins through the entry
            // table instead of reading a column on the extension. It returns the extensions of
            // every entry in that spool.
            Specification<ReportSpoolEntryExtension> specification = new DirectSpecification<ReportSpoolEntryExtension>(c => c.ReportSpoolEntry.ReportSpool.Id == reportSpoolId);
            return specification;
        }
    }
}
