/*
 * Composes query criteria held as expression trees. And and Or, and the & and | operators that
 * call them, each build a new DirectSpecification whose lambda joins both bodies with AndAlso or
 * OrElse. Combine keeps the left criterion's parameter as the result's parameter and rewrites the
 * right body onto it through ParameterRebinder, so the merged lambda has exactly one parameter.
 */
using System;
using System.Linq.Expressions;

namespace Domain.Seedwork.Specification
{
    /// <summary>
    /// A specification that combines with others into one expression tree over one parameter, so
    /// the result stays translatable by a LINQ provider.
    /// </summary>
    public abstract class Specification<T> : ISpecification<T> where T : class
    {
        public abstract Expression<Func<T, bool>> SatisfiedBy();

        public Specification<T> And(ISpecification<T> other)
        {
            return Combine(other, Expression.AndAlso);
        }

        public Specification<T> Or(ISpecification<T> other)
        {
            return Combine(other, Expression.OrElse);
        }

        public static Specification<T> operator &(Specification<T> left, Specification<T> right)
        {
            return left.And(right);
        }

        public static Specification<T> operator |(Specification<T> left, Specification<T> right)
        {
            return left.Or(right);
        }

        // Neither operator ever short-circuits, so && and || always combine both sides.
        public static bool operator true(Specification<T> specification)
        {
            return false;
        }

        public static bool operator false(Specification<T> specification)
        {
            return false;
        }

        private Specification<T> Combine(ISpecification<T> other, Func<Expression, Expression, BinaryExpression> merge)
        {
            var left = SatisfiedBy();
            var right = other.SatisfiedBy();
            // For example, x => x.A and y => y.B give x => x.A && x.B; without this rewrite the
            // body would still refer to y, a parameter the new lambda does not declare, and
            // compiling or translating it would fail.
            var body = new ParameterRebinder(right.Parameters[0], left.Parameters[0]).Visit(right.Body);

            return new DirectSpecification<T>(Expression.Lambda<Func<T, bool>>(merge(left.Body, body), left.Parameters));
        }

        private sealed class ParameterRebinder : ExpressionVisitor
        {
            private readonly ParameterExpression from;
            private readonly ParameterExpression to;

            public ParameterRebinder(ParameterExpression from, ParameterExpression to)
            {
                this.from = from;
                this.to = to;
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                // Matches by reference, so only the right criterion's own parameter is swapped,
                // and parameters of lambdas nested inside the body are left as they are.
                return node == from ? to : base.VisitParameter(node);
            }
        }
    }
}
