/*
 * Builds query specifications for numbering series.
 */
using Domain.Seedwork.Specification;
using System.Linq;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.NumberingSeriesAgg
{
    public static class NumberingSeriesSpecifications
    {
        public static Specification<NumberingSeries> DefaultSpec()
        {
            return new TrueSpecification<NumberingSeries>();
        }

        public static Specification<NumberingSeries> NumberingSeriesFullText(string text)
        {
            Specification<NumberingSeries> specification = DefaultSpec();

            // Whitespace-only or null text leaves the result as DefaultSpec, so no text condition
            // is added.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var specByDescription = new DirectSpecification<NumberingSeries>(c => c.Description.Contains(text));
                var specByPrefix = new DirectSpecification<NumberingSeries>(c => c.Prefix.Contains(text));
                var specBySuffix = new DirectSpecification<NumberingSeries>(c => c.Suffix.Contains(text));

                // The compound assignment builds the whole OR group first and then combines it
                // with DefaultSpec, so text in any one of description, prefix or suffix is enough
                // for a match.
                specification &= specByDescription | specByPrefix |
                    specBySuffix;
            }

            return specification;
        }
    }
}
