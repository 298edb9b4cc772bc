/*
 * Builds company query specifications: a match-all default, and a full-text filter that keeps only
 * companies whose Description contains the text.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.CompanyAgg
{
    using Seedwork.Specification;
    using Seedwork;
    using Infrastructure.Crosscutting.Framework.Utils;
    public static class CompanySpecifications
    {
        public static Specification<Company> DefaultSpec()
        {
            Specification<Company> spec = new TrueSpecification<Company>();
            return spec;
        }

        public static Specification<Company> CompanyFullText(String text)
        {
            var spec = DefaultSpec();

            // Null, empty or whitespace-only text leaves the match-all default in place, so every
            // company is returned.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var titleSpec = new DirectSpecification<Company>(c => c.Description.Contains(text));
                spec &= titleSpec;
            }
            return spec;
        }
    }
}
