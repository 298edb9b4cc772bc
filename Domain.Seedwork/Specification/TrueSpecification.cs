using System;
using System.Linq.Expressions;

namespace Domain.Seedwork.Specification
{
    /// <summary>
    /// Matches every row: the neutral start that other filters are combined onto.
    /// </summary>
    public class TrueSpecification<T> : Specification<T> where T : class
    {
        public override Expression<Func<T, bool>> SatisfiedBy()
        {
            return t => true;
        }
    }
}
