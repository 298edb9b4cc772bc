/*
 * Builds query specifications over LoanPurpose: a starting spec, a text search on Description and
 * a filter for top-level purposes, each built from a TrueSpecification and narrowed with &=.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanPurposeAgg
{
    public static class LoanPurposeSpecifications
    {
        public static Specification<LoanPurpose> DefaultSpec()
        {
            Specification<LoanPurpose> spec = new TrueSpecification<LoanPurpose>();

            return spec;
        }

        public static Specification<LoanPurpose> LoanPurposeFullText(string text)
        {
            Specification<LoanPurpose> spec = DefaultSpec();

            // Null, empty or whitespace text adds no filter, so the result is just DefaultSpec.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var textSpec = new DirectSpecification<LoanPurpose>(c => c.Description.Contains(text));
                spec &= textSpec;
            }

            return spec;
        }

        public static ISpecification<LoanPurpose> ParentLoanPurposes()
        {
            Specification<LoanPurpose> spec = new TrueSpecification<LoanPurpose>();

            // Top-level purposes have no ParentId, and LoanPurposeFactory stores null when it is
            // given an empty parent id.
            spec &= new DirectSpecification<LoanPurpose>(s => s.ParentId == null);

            return spec;
        }
    }
}
