using System;
using System.Linq.Expressions;

namespace Domain.Seedwork.Specification
{
    /// <summary>
    /// A query criterion as an expression tree that a LINQ provider can translate.
    /// </summary>
    public interface ISpecification<T> where T : class
    {
        Expression<Func<T, bool>> SatisfiedBy();
    }
}
