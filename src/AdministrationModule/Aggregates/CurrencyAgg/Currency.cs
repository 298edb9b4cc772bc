using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.CurrencyAgg
{
    /// <summary>
    /// A currency with its description, symbol, ISO code and ISO number. Foreign exchange rates
    /// refer to it as base and quote currency.
    /// </summary>
    public class Currency : Entity
    {
        /// <summary>
        /// CurrencyEqualityComparer treats two currencies with the same ISONumber as equal, even
        /// when their Ids differ.
        /// </summary>
        public short ISONumber { get; set; }
        public string Description { get; set; }
        public string Symbol { get; set; }
        public string ISOCode { get; set; }
    }
}
