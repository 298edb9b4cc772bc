/*
 * Builds query filters for EmolumentType. DefaultSpec matches every row, and EmolumentTypeFullText
 * narrows that to types whose Description contains the given text.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Domain.Seedwork;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentTypeAgg
{
    public static class EmolumentTypeSpecifications
    {
        public static Specification<EmolumentType> DefaultSpec()
        {
            Specification<EmolumentType> spec = new TrueSpecification<EmolumentType>();
            return spec;
        }


        public static Specification<EmolumentType> EmolumentTypeFullText(string text)
        {
            //default specification
            var spec = DefaultSpec();

            //add full text specification
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Null, empty or whitespace text skips this step, so the result matches all types.
                // Otherwise the always-true spec is AND-ed with a substring test, e.g. "tax" keeps
                // "Income tax".
                var fullTextSpec = new DirectSpecification<EmolumentType>(c =>
              (c.Description.Contains(text)));
                spec &= fullTextSpec;
            }

            return spec;
        }


    }
}
