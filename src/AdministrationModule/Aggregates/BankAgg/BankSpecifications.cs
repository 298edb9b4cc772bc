/*
 * Builds query specifications for Bank: a match-all default, and a free-text search that treats
 * numeric input as a code lookup and any other input as a description substring.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.BankAgg
{
    public static class BankSpecifications
    {
        public static Specification<Bank> DefaultSpec()
        {
            Specification<Bank> specification = new TrueSpecification<Bank>();

            return specification;
        }

        public static Specification<Bank> BankFullText(string text)
        {
            Specification<Bank> specification = DefaultSpec();
            if (!string.IsNullOrWhiteSpace(text))
            {
                int val;
                // Input such as "12" becomes an exact Code match. The StripPunctuation result is
                // used only for parsing, so the description branch searches the raw text. Null or
                // whitespace text keeps the default specification.
                if (Int32.TryParse(text.StripPunctuation(), out val))
                {
                    var spec = new DirectSpecification<Bank>(c => c.Code == val);
                    specification &= spec;
                }
                else
                {
                    var spec = new DirectSpecification<Bank>(c => c.Description.Contains(text));
                    specification &= spec;
                }
            }
            return specification;
        }
    }
}
