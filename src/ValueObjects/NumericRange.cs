/*
 * Pairs a lower and an upper integer limit as a value object, and the constructor stores both
 * limits exactly as passed.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class NumericRange : ValueObject<NumericRange>
    {
        public int LowerLimit { get; private set; }

        public int UpperLimit { get; private set; }

        public NumericRange(int lowerLimit, int upperLimit)
        {
            LowerLimit = lowerLimit;
            UpperLimit = upperLimit;
        }
        private NumericRange() { }
    }
}
