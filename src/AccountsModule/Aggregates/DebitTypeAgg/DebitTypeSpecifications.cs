/*
 * Builds debit type query specifications: a match-all default, and a full-text filter on
 * description.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DebitTypeAgg
{
    public static class DebitTypeSpecifications
    {
        public static Specification<DebitType> DefaultSpec()
        {
            return new TrueSpecification<DebitType>();
        }

        public static Specification<DebitType> DebitTypeFullText(string text)
        {
            Specification<DebitType> specs = DefaultSpec();

            // Null, empty or whitespace-only text leaves the match-all spec, so every debit type
            // matches; otherwise Description must contain the text as given.
            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<DebitType> descSpec = new DirectSpecification<DebitType>(c => c.Description.Contains(text));
                specs &= descSpec;
            }

            return specs;
        }
    }
}
