/*
 * Builds filters for report templates, and its one useful filter selects root templates, meaning
 * those with no ParentId.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ReportTemplateAgg
{
    public static class ReportTemplateSpecifications
    {
        public static Specification<ReportTemplate> DefaultSpec()
        {
            return new TrueSpecification<ReportTemplate>();
        }

        public static ISpecification<ReportTemplate> ParentReportTemplates()
        {
            // ANDing with the always-true default leaves just the null-ParentId test.
            return DefaultSpec() & new DirectSpecification<ReportTemplate>(c => c.ParentId == null);
        }
    }
}
