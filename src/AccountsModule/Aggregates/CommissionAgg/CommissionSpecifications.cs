/*
 * Builds query specifications for commissions: a match-all default, and a description search that
 * narrows it only when search text is given.
 */
using System;
using System.Linq;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionAgg
{
    public static class CommissionSpecifications
    {
        public static Specification<Commission> DefaultSpec()
        {
            return new TrueSpecification<Commission>();
        }

        public static Specification<Commission> CommissionFullText(string text)
        {
            Specification<Commission> spec;

            spec = DefaultSpec();

            // Null, empty or whitespace-only text adds no filter, so every commission matches.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec3 = new DirectSpecification<Commission>(c => (c.Description.Contains(text)));

                spec = spec & spec3;
            }

            return spec;
        }
    }
}
