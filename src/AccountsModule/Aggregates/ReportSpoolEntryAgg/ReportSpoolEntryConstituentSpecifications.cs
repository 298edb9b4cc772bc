/*
 * Builds the filter for one spool entry's constituents, optionally narrowed by search text.
 */
using System;
using System.Linq.Expressions;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ReportSpoolEntryAgg;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ReportSpoolEntryAgg
{
    public static class ReportSpoolEntryConstituentSpecifications
    {
        public static Specification<ReportSpoolEntryConstituent> ReportSpoolEntryConstituentWithReportSpoolEntryId(Guid reportSpoolEntryId, string text)
        {
            Specification<ReportSpoolEntryConstituent> specification = new DirectSpecification<ReportSpoolEntryConstituent>(c => c.ReportSpoolEntryId == reportSpoolEntryId);
            // Null, blank or whitespace text skips searching and returns every constituent of the
            // entry.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Contains becomes a SQL LIKE substring test, so "Cash" matches "Petty Cash". A
                // null AccountName or ExceptionMessage fails its side.
                var searchByChartOfAccountName = new DirectSpecification<ReportSpoolEntryConstituent>(c => c.ChartOfAccount.AccountName.Contains(text));
                var searchByExceptionMessage = new DirectSpecification<ReportSpoolEntryConstituent>(c => c.ExceptionMessage.Contains(text));
                // The parentheses keep the entry id mandatory: id AND (name OR message).
                specification = specification & (searchByChartOfAccountName | searchByExceptionMessage);
            }
            return specification;
        }
    }
}
