/*
 * Builds query specifications for numbering series entries.
 */
using Domain.Seedwork.Specification;

using System;
using System.Linq;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.NumberingSeriesEntryAgg
{
    public static class NumberingSeriesEntrySpecifications
    {
        public static Specification<NumberingSeriesEntry> DefaultSpec()
        {
            return new TrueSpecification<NumberingSeriesEntry>();
        }

        /// <summary>
        /// Every result is limited to one series; text, when present, further requires Reference to
        /// contain it.
        /// </summary>
        public static ISpecification<NumberingSeriesEntry> NumberingSeriesEntryWithNumberingSeriesId(
            Guid numberingSeriesId, string text)
        {
            // Typed as the concrete Specification so the optional text condition can be combined
            // with it via &=.
            Specification<NumberingSeriesEntry> spec = new DirectSpecification<NumberingSeriesEntry>(x => x.NumberingSeriesId == numberingSeriesId);

            if (!string.IsNullOrWhiteSpace(text))
            {
                var specByText = new DirectSpecification<NumberingSeriesEntry>(c => c.Reference.Contains(text));
                spec &= specByText;
            }

            return spec;
        }
    }
}
