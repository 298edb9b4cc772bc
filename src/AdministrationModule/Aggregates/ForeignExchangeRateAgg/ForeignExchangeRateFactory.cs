/*
 * Builds a new ForeignExchangeRate from a currency pair, an effective date and an average rate,
 * then gives it a fresh identity and stamps CreatedDate with the local clock.
 */
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.ForeignExchangeRateAgg
{
    /// <summary>
    /// Factory to create occurences of type ForeignExchangeRate
    /// </summary>
    public static class ForeignExchangeRateFactory
    {
        public static ForeignExchangeRate CreateForeignExchangeRate(Guid baseCurrencyId, 
            Guid quoteCurrencyId, DateTime effectiveDate, double averageRate)
        {
            // The values are stored as passed in: nothing here compares the two currency ids or
            // checks the sign of the rate.
            var entity = new ForeignExchangeRate
            {
                BaseCurrencyId = baseCurrencyId,
                QuoteCurrencyId = quoteCurrencyId,
                EffectiveDate = effectiveDate,
                AverageRate = averageRate,
            };
            entity.GenerateNewIdentity();
            entity.CreatedDate = DateTime.Now;
            return entity;
        }
    }
}
