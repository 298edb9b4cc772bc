/*
 * Supplies the two filters for report template extensions: no filter at all, or those belonging to
 * one template.
 */
using System;
using System.Linq.Expressions;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ReportTemplateAgg;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ReportTemplateExtensionAgg
{
    public static class ReportTemplateExtensionSpecifications
    {
        public static Specification<ReportTemplateExtension> DefaultSpec()
        {
            // A TrueSpecification tests no field, so it does not narrow the extensions.
            Specification<ReportTemplateExtension> specification = new TrueSpecification<ReportTemplateExtension>();
            return specification;
        }
        public static Specification<ReportTemplateExtension> ReportTemplateExtensionWithReportTemplateId(Guid reportTemplateId)
        {
            // This is equality on the foreign key column, so no join to the template table is
            // needed.
            Specification<ReportTemplateExtension> specification = new DirectSpecification<ReportTemplateExtension>(c => c.ReportTemplateId == reportTemplateId);
            return specification;
        }
    }
}
