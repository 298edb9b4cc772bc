/*
 * Builds RefundType predicates: one matching all rows, a description substring search that is
 * skipped for blank text, and a code filter. The code filter ORs one equality test per given code
 * and ANDs the result onto an always-true spec.
 */
using Domain.Seedwork.Specification;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundTypeAgg
{
    public static class RefundTypeSpecifications
    {
        public static Specification<RefundType> DefaultSpec()
        {
            Specification<RefundType> specification = new TrueSpecification<RefundType>();
            return specification;
        }

        public static Specification<RefundType> RefundTypeFullText(string text)
        {
            Specification<RefundType> specification = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text))
            {
                var descriptionSpec = new DirectSpecification<RefundType>(c => c.Description.Contains(text));
                specification = specification & descriptionSpec;
            }

            return specification;
        }

        /// <summary>
        /// With codes 1, 3 and 5 the result is true AND (Code == 1 OR Code == 3 OR Code == 5). A
        /// null or empty array returns the bare true spec, so every refund type matches rather than
        /// none.
        /// </summary>
        public static Specification<RefundType> RefundTypeWithCode(params int[] codes)
        {
            Specification<RefundType> specification = new TrueSpecification<RefundType>();

            List<Specification<RefundType>> codeSpecs = new List<Specification<RefundType>>();

            if (codes != null)
            {
                Array.ForEach(codes, code => {
                    // Each lambda captures its own code value, so every spec compares against a
                    // different number; the short Code is widened to int for the test.
                    var codeSpec = new DirectSpecification<RefundType>(x => x.Code == code);
                    codeSpecs.Add(codeSpec);
                });

                if (codeSpecs.Any())
                {
                    // The first spec seeds the OR chain, so no always-false starting spec is
                    // needed.
                    var finalCodeSpecs = codeSpecs[0];
                    for (var i = 1; i < codeSpecs.Count; i++)
                        finalCodeSpecs = finalCodeSpecs | codeSpecs[i];

                    specification = specification & finalCodeSpecs;
                }
            }

            return specification;
        }
    }
}
