using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class Charge : ValueObject<Charge>
    {
        public Charge() { }
    }
}
