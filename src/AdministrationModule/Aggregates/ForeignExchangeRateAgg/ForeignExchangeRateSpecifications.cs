/*
 * Builds query specifications over ForeignExchangeRate: a match-all default, a text search across
 * the descriptions of both currencies, and an exact lookup of one currency pair on one effective
 * date. The text search starts from the default and narrows it only when usable text is given.
 */
using System;
using System.Linq;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.ForeignExchangeRateAgg
{
    public static class ForeignExchangeRateSpecifications
    {
        public static Specification<ForeignExchangeRate> DefaultSpec()
        {
            return new TrueSpecification<ForeignExchangeRate>();
        }

        public static Specification<ForeignExchangeRate> ForeignExchangeRateFullText(string text)
        {
            Specification<ForeignExchangeRate> spec = DefaultSpec();

            // Null, empty or whitespace text adds no condition, so the true spec matches every
            // rate.
            if (!String.IsNullOrWhiteSpace(text))
            {
                Specification<ForeignExchangeRate> baseCurrencySpec =
                   new DirectSpecification<ForeignExchangeRate>(c => c.BaseCurrency.Description.Contains(text));

                Specification<ForeignExchangeRate> quoteCurrencySpec =
                    new DirectSpecification<ForeignExchangeRate>(c => c.QuoteCurrency.Description.Contains(text));

                // The OR of the two currency checks is AND-ed onto the true spec, so a rate
                // matches when the text appears in either its base or its quote currency
                // description.
                spec &= baseCurrencySpec | quoteCurrencySpec;
            }

            return spec;
        }

        public static Specification<ForeignExchangeRate> ForeignExchangeRateCurrencyPairs(Guid baseCurrencyId,
            Guid quoteCurrencyId, DateTime effectiveDate)
        {
            // EffectiveDate is compared as a full DateTime, so the time part must match as well as
            // the day.
            return new DirectSpecification<ForeignExchangeRate>(c => c.BaseCurrencyId == baseCurrencyId &&
            c.QuoteCurrencyId == quoteCurrencyId && c.EffectiveDate == effectiveDate);
        }
    }
}
