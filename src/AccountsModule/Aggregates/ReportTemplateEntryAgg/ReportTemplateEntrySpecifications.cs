/*
 * Builds filters for report template entries, mainly to select the entries that belong to one
 * report template.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ReportTemplateEntryAgg
{
    public static class ReportTemplateEntrySpecifications
    {
        public static Specification<ReportTemplateEntry> DefaultSpec()
        {
            return new TrueSpecification<ReportTemplateEntry>();
        }

        public static Specification<ReportTemplateEntry> ReportTemplateEntryWithReportTemplateId(Guid reportTemplateId)
        {
            var specification = DefaultSpec();
            // Guid.Empty adds no condition, so the result matches every entry of every template.
            if (reportTemplateId != Guid.Empty)
            {
                var spec = new DirectSpecification<ReportTemplateEntry>(c => c.ReportTemplateId == reportTemplateId);
                specification = specification & spec;
            }
            return specification;
        }
    }
}
