/*
 * Wraps a ready-made criterion: SatisfiedBy returns the expression given to the constructor as it
 * is, and Specification's And and Or return instances of this class for their combined lambdas.
 */
using System;
using System.Linq.Expressions;

namespace Domain.Seedwork.Specification
{
    /// <summary>
    /// A specification given directly by its criterion.
    /// </summary>
    public class DirectSpecification<T> : Specification<T> where T : class
    {
        private readonly Expression<Func<T, bool>> matchingCriteria;

        public DirectSpecification(Expression<Func<T, bool>> matchingCriteria)
        {
            this.matchingCriteria = matchingCriteria;
        }

        public override Expression<Func<T, bool>> SatisfiedBy()
        {
            return matchingCriteria;
        }
    }
}
