using System;

namespace Infrastructure.Crosscutting.Framework.Extensions
{
    public static class NumericExtensions
    {
        /// <summary>
        /// Returns a random value within ten percent of the given value.
        /// </summary>
        public static double Randomize(double value)
        {
            return value * (0.9 + 0.2 * Random.Shared.NextDouble());
        }
    }
}
