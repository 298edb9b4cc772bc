/*
 * Provides a match-all pillar specification and a description search built on top of it.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.PerformancePillarAgg
{
    public static class PerformancePillarSpecifications
    {
        public static Specification<PerformancePillar> DefaultSpec()
        {
            Specification<PerformancePillar> performancePillarSpec = new TrueSpecification<PerformancePillar>();

            return performancePillarSpec;
        }

        public static Specification<PerformancePillar> FullText(string filterText)
        {
            Specification<PerformancePillar> performancePillarSpec = DefaultSpec();

            // Null, empty or whitespace filterText returns the match-all spec unchanged. Otherwise
            // the result also requires Description to contain filterText as a substring.
            if (!string.IsNullOrWhiteSpace(filterText))
            {
                DirectSpecification<PerformancePillar> description = new DirectSpecification<PerformancePillar>(c => c.Description.Contains(filterText));

                performancePillarSpec &= description;
            }

            return performancePillarSpec;
        }
    }
}
