using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    /// <summary>
    /// The pallet details of an item register entry. It declares no members, so it holds no values.
    /// </summary>
    public class Pallet : ValueObject<Pallet>
    {
        public Pallet() { }
    }
}
