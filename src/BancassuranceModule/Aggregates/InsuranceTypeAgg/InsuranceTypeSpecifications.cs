/*
 * Supplies specifications for querying insurance types; FullText builds on DefaultSpec.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceTypeAgg
{
    public static class InsuranceTypeSpecifications
    {
        public static Specification<InsuranceType> DefaultSpec()
        {
            return new TrueSpecification<InsuranceType>();
        }

        public static Specification<InsuranceType> FullText(String text)
        {
            var specDefault = DefaultSpec();
            Specification<InsuranceType> spec = specDefault;

            // Whitespace, empty or null text skips filtering and returns the default; otherwise
            // the result requires Description to contain the text, e.g. "Health" keeps a type
            // described as "Group Health".
            if (!String.IsNullOrWhiteSpace(text))
            {
                Specification<InsuranceType> orSpecs = new DirectSpecification<InsuranceType>(c => c.Description.Contains(text));
                spec &= orSpecs;
            }

            return spec;
        }
    }
}
