using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class Collateral : ValueObject<Collateral>
    {
        public Collateral() { }
    }
}
