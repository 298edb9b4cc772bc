/*
 * Builds direct debit query specifications: a match-all default, and a full-text filter on
 * description.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DirectDebitAgg
{
    public static class DirectDebitSpecifications
    {
        public static Specification<DirectDebit> DefaultSpec()
        {
            return new TrueSpecification<DirectDebit>();
        }

        public static Specification<DirectDebit> DirectDebitFullText(string text)
        {
            Specification<DirectDebit> specs = DefaultSpec();

            // Blank or null text returns the match-all spec unchanged; otherwise only direct
            // debits whose Description contains the text match.
            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<DirectDebit> descSpec = new DirectSpecification<DirectDebit>(c => c.Description.Contains(text));
                specs &= descSpec;
            }

            return specs;
        }
    }
}
