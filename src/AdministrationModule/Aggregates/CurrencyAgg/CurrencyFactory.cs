using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.CurrencyAgg
{
    /// <summary>
    /// Classe fabricatória de objetos do tipo <see cref="Currency"/>
    /// </summary>
    public static class CurrencyFactory
    {
        /// <summary>
        /// Método para criar um novo objeto do tipo <see cref="Currency"/>
        /// </summary>
        /// <param name="description">Descrição da Moeda.</param>
        /// <param name="symbol">Símbolo da Moeda.</param>
        /// <param name="isoCode">ISO da Moeda.</param>
        /// <param name="isoNumber">ISO Number da Moeda.</param>
        /// <returns>Retorna novo objeto do tipo <see cref="Currency"/></returns>
        public static Currency CreateCurrency(string description, string symbol, string isoCode, int isoNumber)
        {
            // ISONumber is stored as a short. In an unchecked context a value above 32767 wraps
            // around, so 40000 becomes -25536.
            var obj = new Currency
            {
                Description = description,
                Symbol = symbol,
                ISOCode = isoCode,
                ISONumber = (short)isoNumber,
            };
            // Each call gets a fresh identity, so calling twice with the same values gives two
            // distinct records.
            obj.GenerateNewIdentity();
            // CreatedDate uses local server time, not UTC.
            obj.CreatedDate = DateTime.Now;

            return obj;
        }
    }
}
