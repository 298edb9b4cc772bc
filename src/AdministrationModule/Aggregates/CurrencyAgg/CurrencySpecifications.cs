/*
 * Builds query specifications for currencies that callers compose and pass to a repository. The
 * full-text filter starts from DefaultSpec and is narrowed only when search text is given, while
 * the ISO-number filter stands alone.
 */
using Domain.Seedwork.Specification;
using System.Linq;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.CurrencyAgg
{
    public static class CurrencySpecifications
    {
        public static Specification<Currency> DefaultSpec()
        {
            return new TrueSpecification<Currency>();
        }

        public static Specification<Currency> CurrencyFullText(string text)
        {
            Specification<Currency> specification = DefaultSpec();

            // Null, empty or whitespace-only text adds no condition, so the result stays
            // DefaultSpec.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var textSpecs = new DirectSpecification<Currency>(c => c.Description.Contains(text));
                specification &= textSpecs;
            }

            return specification;
        }

        /// <summary>
        /// ISONumber is stored as a short (see CurrencyFactory), so an argument outside the short
        /// range, such as 40000, can never match.
        /// </summary>
        public static Specification<Currency> CurrencyISONumber(int isoNumber)
        {
            return new DirectSpecification<Currency>(c => c.ISONumber == isoNumber);
        }
    }
}
