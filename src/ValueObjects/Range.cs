using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    /// <summary>
    /// An amount range: the band of a direct debit graduated scale and a loan product auxiliary
    /// guarantor factor's AmountApplied. It declares no members, so it holds no limits;
    /// NumericRange is the separate integer range.
    /// </summary>
    public class Range : ValueObject<Range>
    {
        public Range() { }
    }
}
