/*
 * Specifications for transaction references: match all, or require the description to contain the
 * search text when it is not blank.
 */
using System;
using System.Linq;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.TransactionReferenceAgg
{
    public static class TransactionReferenceSpecifications
    {
        public static Specification<TransactionReference> DefaultSpec()
        {
            return new TrueSpecification<TransactionReference>();
        }

        public static Specification<TransactionReference> FullText(string text)
        {
            Specification<TransactionReference> spec;

            spec = DefaultSpec();

            // Blank or whitespace-only text returns the match-all spec unchanged.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The text is used as given, without trimming, in the Contains test.
                var spec3 = new DirectSpecification<TransactionReference>(c => (c.Description.Contains(text)));

                spec = spec & spec3;
            }

            return spec;
        }
    }
}
