using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class Pallet : ValueObject<Pallet>
    {
        public Pallet() { }
    }
}
