/*
 * Builds predicates for LoanRepaymentMode lookups: DefaultSpec matches all rows, and the full-text
 * variant narrows that by description.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRepaymentModeAgg
{
    public static class LoanRepaymentModeSpecifications
    {
        public static Specification<LoanRepaymentMode> DefaultSpec()
        {
            Specification<LoanRepaymentMode> specification = new TrueSpecification<LoanRepaymentMode>();
            return specification;
        }

        public static Specification<LoanRepaymentMode> LoanRepaymentModeFullText(string text)
        {
            Specification<LoanRepaymentMode> specification = DefaultSpec();

            // Null, empty or whitespace text leaves the always-true spec, so every mode is
            // returned.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // This is a substring test on Description. It is ANDed with the true spec, so the
                // result is this test alone.
                var spec1 = new DirectSpecification<LoanRepaymentMode>(c => c.Description.Contains(text));
                specification = specification & spec1;                
            }

            return specification;
        }
    }
}
