using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    /// <summary>
    /// The charge of a direct debit graduated-scale band and of a loan case voluntary deductible.
    /// It declares no members, so it holds no values.
    /// </summary>
    public class Charge : ValueObject<Charge>
    {
        public Charge() { }
    }
}
