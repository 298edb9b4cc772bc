using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class Range : ValueObject<Range>
    {
        public Range() { }
    }
}
