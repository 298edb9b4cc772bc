/*
 * Filters the constituents of one spool entry extension, with optional text that must appear in
 * the account name or the exception message.
 */
using System;
using System.Linq.Expressions;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ReportSpoolEntryAgg;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ReportSpoolEntryAgg
{
    public static class ReportSpoolEntryExtensionConstituentSpecifications
    {
        public static Specification<ReportSpoolEntryExtensionConstituent> ReportSpoolEntryExtensionConstituentWithReportSpoolEntryExtensionId(Guid reportSpoolEntryExtensionId, string text)
        {
            Specification<ReportSpoolEntryExtensionConstituent> specification = new DirectSpecification<ReportSpoolEntryExtensionConstituent>(c => c.ReportSpoolEntryExtensionId == reportSpoolEntryExtensionId);
            // Null, blank or whitespace text adds nothing, leaving only the extension id test.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Contains translates to a LIKE substring match. A constituent whose
                // ExceptionMessage is null can still match through its account name.
                var searchByChartOfAccountName = new DirectSpecification<ReportSpoolEntryExtensionConstituent>(c => c.ChartOfAccount.AccountName.Contains(text));
                var searchByExceptionMessage = new DirectSpecification<ReportSpoolEntryExtensionConstituent>(c => c.ExceptionMessage.Contains(text));
                // The grouping keeps the id test mandatory: id AND (name OR message).
                specification = specification & (searchByChartOfAccountName | searchByExceptionMessage);
            }
            return specification;
        }
    }
}
