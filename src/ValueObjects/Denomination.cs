using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class Denomination : ValueObject<Denomination>
    {
        public Denomination() { }
    }
}
