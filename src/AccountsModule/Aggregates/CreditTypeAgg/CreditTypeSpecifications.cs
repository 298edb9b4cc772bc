/*
 * Builds query specifications over CreditType: a match-all default and a description search
 * layered on top of it.
 */
namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeAgg
{
    using System.Linq.Expressions;
    using Seedwork.Specification;

    public static class CreditTypeSpecifications
    {
        public static Specification<CreditType> DefaultSpec()
        {
            Specification<CreditType> specification = new TrueSpecification<CreditType>();

            return specification;
        }

        public static Specification<CreditType> CreditTypeFullText(string text)
        {
            Specification<CreditType> specification = DefaultSpec();

            // Null, empty or whitespace text leaves the match-all spec, so every credit type is
            // returned; otherwise the Description must contain the text.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var directSpecification = new DirectSpecification<CreditType>(c => c.Description.Contains(text));
                specification &= directSpecification;
            }

            return specification;
        }
    }
}
