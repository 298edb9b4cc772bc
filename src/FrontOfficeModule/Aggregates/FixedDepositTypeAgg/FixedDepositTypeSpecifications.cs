/*
 * Builds specifications for finding fixed deposit types. Each one starts from an always-true spec
 * and narrows it by description text or by an exact month count.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.FixedDepositTypeAgg
{
    public static class FixedDepositTypeSpecifications
    {
        public static Specification<FixedDepositType> DefaultSpec()
        {
            return new TrueSpecification<FixedDepositType>();
        }

        public static Specification<FixedDepositType> FixedDepositTypeFullText(string text)
        {
            var spec = DefaultSpec();
            // Null, empty or whitespace text adds no condition, so every type matches. Otherwise
            // the spec is ANDed with a substring test on Description; for example, "year" matches
            // "One year".
            if (!string.IsNullOrWhiteSpace(text))
            {
                var directSpec = new DirectSpecification<FixedDepositType>(
                    c => c.Description.Contains(text)
                );
                spec &= directSpec;
            }
            return spec;
        }

        public static Specification<FixedDepositType> FixedDepositTypeByMonths(int months)
        {
            return new DirectSpecification<FixedDepositType>(c => c.Months == months);
        }
    }
}
