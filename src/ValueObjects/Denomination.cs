using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    /// <summary>
    /// The denomination breakdown stored with a teller cash requisition and a treasury management
    /// request. It declares no members, so it holds no values.
    /// </summary>
    public class Denomination : ValueObject<Denomination>
    {
        public Denomination() { }
    }
}
