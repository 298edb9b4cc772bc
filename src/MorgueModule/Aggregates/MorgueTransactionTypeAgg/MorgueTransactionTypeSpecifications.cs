/*
 * Builds query specifications for MorgueTransactionType. DefaultSpec starts from a
 * TrueSpecification, and FullText joins a Description filter to it with the Specification &
 * operator only when text is given.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorgueTransactionTypeAgg
{
    public static class MorgueTransactionTypeSpecifications
    {
        public static Seedwork.Specification.Specification<MorgueTransactionType> DefaultSpec()
        {
            Seedwork.Specification.Specification<MorgueTransactionType> specification = new Seedwork.Specification.TrueSpecification<MorgueTransactionType>();
            return specification;
        }
        public static Seedwork.Specification.Specification<MorgueTransactionType> FullText(string text)
        {
            Seedwork.Specification.Specification<MorgueTransactionType> specification = DefaultSpec();

            // Null, empty or whitespace-only text adds nothing, so the result is the same as
            // DefaultSpec.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The search text is matched as a substring of Description; if this is evaluated
                // in memory, an item with a null Description throws.
                Expression<Func<MorgueTransactionType, bool>> expression = c => (c.Description.Contains(text));
                Seedwork.Specification.DirectSpecification<MorgueTransactionType> dSpec = new Seedwork.Specification.DirectSpecification<MorgueTransactionType>(expression);
                specification &= dSpec;
            }
            return specification;
        }
    }
}
