using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.CurrencyAgg
{
    public class Currency : Entity
    {
        public short ISONumber { get; set; }
        public string Description { get; set; }
        public string Symbol { get; set; }
        public string ISOCode { get; set; }
    }
}
