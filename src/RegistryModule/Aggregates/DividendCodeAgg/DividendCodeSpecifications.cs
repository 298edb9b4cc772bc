/*
 * Filters dividend codes by a substring of their description.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.DividendCodeAgg
{
    public static class DividendCodeSpecifications
    {
        public static Specification<DividendCode> DefaultSpec()
        {
            Specification<DividendCode> specification = new TrueSpecification<DividendCode>();
            return specification;
        }

        public static Specification<DividendCode> DividendCodeFullText(string text)
        {
            Specification<DividendCode> specification = DefaultSpec();
            // Null, empty or whitespace-only text adds no filter, so every code matches. Other
            // text is used untrimmed, so any leading or trailing spaces become part of the
            // searched substring.
            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<DividendCode> directSpecification = new DirectSpecification<DividendCode>((DividendCode c) => c.Description.Contains(text));
                specification &= directSpecification;
            }
            return specification;
        }
    }
}
