/*
 * Query specifications for cost centers: one matching everything, and one that also requires the
 * description to contain the search text when that text is not blank.
 */
using System;
using System.Linq;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CostCenterAgg
{
    public static class CostCenterSpecifications
    {
        public static Specification<CostCenter> DefaultSpec()
        {
            return new TrueSpecification<CostCenter>();
        }

        public static Specification<CostCenter> CostCenterFullText(string text)
        {
            Specification<CostCenter> spec;

            spec = DefaultSpec();

            // Whitespace-only text counts as blank, so "  " returns the match-all spec.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec3 = new DirectSpecification<CostCenter>(c => (c.Description.Contains(text)));

                spec = spec & spec3;
            }

            return spec;
        }
    }
}
