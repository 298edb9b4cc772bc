using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    /// <summary>
    /// The collateral details a CustomerDocument holds, apart from the BackOfficeModule Collateral
    /// entity. It declares no members, so it holds no values.
    /// </summary>
    public class Collateral : ValueObject<Collateral>
    {
        public Collateral() { }
    }
}
