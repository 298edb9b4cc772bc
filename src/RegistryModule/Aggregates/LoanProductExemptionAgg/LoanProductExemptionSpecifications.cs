/*
 * Supplies filters for loan product exemptions: one matching all exemptions, a text search over
 * the exemption's description and its loan product's description, and a filter by loan product
 * key. Empty inputs fall back to matching everything rather than nothing.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.LoanProductExemptionAgg
{
    /// <summary>
    /// Provides a set of static <see cref="LoanProductExemption"/> aggregate Specification factories.
    /// </summary>
    public static class LoanProductExemptionSpecifications
    {
        /// <summary>
        /// Default specification
        /// </summary>
        /// <returns></returns>
        public static Specification<LoanProductExemption> DefaultSpec()
        {
            Specification<LoanProductExemption> spec = new TrueSpecification<LoanProductExemption>();

            return spec;
        }

        public static Specification<LoanProductExemption> LoanProductExemptionFullText(string text)
        {
            Specification<LoanProductExemption> spec = DefaultSpec();

            // For null, empty or whitespace text the filter stays match-all.
            if (!string.IsNullOrWhiteSpace(text))
            {
                Specification<LoanProductExemption> loanProductExemptionSpec =
                        new DirectSpecification<LoanProductExemption>(c => c.Description.Contains(text));

                Specification<LoanProductExemption> loanProductSpec =
                        new DirectSpecification<LoanProductExemption>(c => c.LoanProduct.Description.Contains(text));

                // The two text conditions are joined with OR and then ANDed onto the match-all
                // base. For example, "gold" keeps an exemption when either its own description or
                // its loan product's description contains "gold".
                spec &= loanProductExemptionSpec | loanProductSpec;
            }

            return spec;
        }

        public static ISpecification<LoanProductExemption> LoanProductExemptionWithLoanProductId(Guid loanProductId)
        {
            Specification<LoanProductExemption> spec = new TrueSpecification<LoanProductExemption>();

            // Guid.Empty skips the key condition, so every exemption is returned instead of none.
            if (loanProductId != Guid.Empty)
            {
                spec &= new DirectSpecification<LoanProductExemption>(x => x.LoanProductId == loanProductId);
            }

            return spec;
        }
    }
}
