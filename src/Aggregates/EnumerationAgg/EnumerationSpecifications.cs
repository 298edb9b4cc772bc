/*
 * Builds query filters for Enumeration entries: a match-all default, a text search over key and
 * description, and an exact key lookup.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq;

namespace Domain.MainBoundedContext.Aggregates.EnumerationAgg
{
    public static class EnumerationSpecifications
    {
        public static Specification<Enumeration> DefaultSpec()
        {
            return new TrueSpecification<Enumeration>();
        }

        public static Specification<Enumeration> EnumerationFullText(String text)
        {
            // Starting from a match-all specification means null, empty or whitespace text adds no
            // filter, so every entry matches.
            Specification<Enumeration> specification = new TrueSpecification<Enumeration>();

            // Filter full text
            if (!String.IsNullOrWhiteSpace(text))
            {
                Specification<Enumeration> s1 = new DirectSpecification<Enumeration>(c => c.Key.Contains(text));
                Specification<Enumeration> s2 = new DirectSpecification<Enumeration>(c => c.Description.Contains(text));
                // The text may appear in either the key or the description; for text "ab", an
                // entry with Key "tab" matches even if its Description lacks "ab".
                specification &= (s1 | s2);
            };

            return specification;
        }

        /// <summary>
        /// Query to return a enumeration from its key
        /// </summary>

        public static Specification<Enumeration> EnumerationWithKey(string key)
        {
            // Matches on exact key equality, not on a substring as EnumerationFullText does.
            return new DirectSpecification<Enumeration>(x => x.Key == key);
        }
    }
}
