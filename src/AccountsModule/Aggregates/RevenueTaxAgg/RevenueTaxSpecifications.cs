/*
 * Specifications for revenue taxes: match all, or require the description to contain non-blank
 * search text.
 */
using System;
using System.Linq;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.RevenueTaxAgg
{
    public static class RevenueTaxSpecifications
    {
        public static Specification<RevenueTax> DefaultSpec()
        {
            return new TrueSpecification<RevenueTax>();
        }

        public static Specification<RevenueTax> RevenueTaxFullText(string text)
        {
            Specification<RevenueTax> spec;

            spec = DefaultSpec();

            // Null, empty or whitespace-only text adds no condition, so the result matches every
            // revenue tax.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec3 = new DirectSpecification<RevenueTax>(c => (c.Description.Contains(text)));

                spec = spec & spec3;
            }

            return spec;
        }
    }
}
