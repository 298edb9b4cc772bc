using System;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.CurrencyAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.ForeignExchangeRateAgg
{
    /// <summary>
    /// A ForeignExchangeRate aggregate representing a monthly foreign exchange rate
    /// </summary>
    public class ForeignExchangeRate : Entity
    {
        public ForeignExchangeRate()
        { }

        /// <summary>
        /// The unique identifier of the base currency
        /// </summary>
        /// <value>(property Guid) the FK to the InverseProperty BaseCurrency</value>
        public Guid BaseCurrencyId { get; set; }

        /// <summary>
        /// The base currency, e.g USD if the monthly exchange rate is USD/CFA for 500CFA = 1USD
        /// </summary>
        /// <value>(property Entity) a navigation property representing FK BaseCurrencyId</value> 
        public virtual Currency BaseCurrency { get; private set; }

        /// <summary>
        /// The unique identifier of the quote currency
        /// </summary>
        /// <value>(property Guid) the FK to the InverseProperty QuoteCurrency</value>
        public Guid QuoteCurrencyId { get; set; }

        /// <summary>
        /// The quote currency, e.g CFA if the monthly exchange rate is USD/CFA for 500CFA = 1USD
        /// </summary>
        /// <value>(property Entity) a navigation property representing FK QuoteCurrencyId</value>         
        public virtual Currency QuoteCurrency { get; private set; }

        /// <summary>
        /// The date from which this average exchange rate is valid
        /// </summary>
        /// <value>(property DateTime) the effective date</value>
        public DateTime EffectiveDate { get; set; }

        /// <summary>
        /// The average rate over the whole month
        /// </summary>
        /// <value>Property double representing the average exchange rate</value>
        public double AverageRate { get; set; }
    }
}
