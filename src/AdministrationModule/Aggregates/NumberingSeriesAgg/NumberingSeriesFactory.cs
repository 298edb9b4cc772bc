/*
 * Creates a numbering series with a fresh identity and creation time.
 */
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.NumberingSeriesAgg
{
    public static class NumberingSeriesFactory
    {
        /// <summary>
        /// Stores the numbers and padding exactly as passed, with no check that first, next and
        /// last are in order.
        /// </summary>
        public static NumberingSeries CreateNumberingSeries(string description,
            int firstNumber, int nextNumber, int lastNumber, int padding, string prefix, string suffix)
        {
            var obj = new NumberingSeries
            {
                Description = description,
                Prefix = prefix,
                Suffix = suffix,
                FirstNumber = firstNumber,
                NextNumber = nextNumber,
                LastNumber = lastNumber,
                Padding = padding,
            };
            // Assigns the identity before the creation time is stamped with local time.
            obj.GenerateNewIdentity();
            obj.CreatedDate = DateTime.Now;

            return obj;
        }
    }
}
