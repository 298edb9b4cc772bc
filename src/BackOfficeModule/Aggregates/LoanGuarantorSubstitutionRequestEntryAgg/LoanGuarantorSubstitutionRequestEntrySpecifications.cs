/*
 * Builds filters for substitution request entries. The id filter ORs one equality test per
 * supplied request id and ANDs the result onto an accept-all TrueSpecification, so entries
 * belonging to any of the given requests match.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanGuarantorSubstitutionRequestEntryAgg
{
    public static class LoanGuarantorSubstitutionRequestEntrySpecifications
    {
        /// <summary>
        /// Default Spec. accepts all.
        /// </summary>
        /// <returns></returns>
        public static Specification<LoanGuarantorSubstitutionRequestEntry> DefaultSpec()
        {
            Specification<LoanGuarantorSubstitutionRequestEntry> specification = new TrueSpecification<LoanGuarantorSubstitutionRequestEntry>();

            return specification;
        }

        /// <summary>
        /// LoanGuarantorSubstitutionRequestEntrys with the specific LoanGuarantorSubstitutionRequestId.
        /// </summary>
        /// <param name="loanGuarantorSubstitutionRequestIds"></param>
        /// <returns></returns>
        public static ISpecification<LoanGuarantorSubstitutionRequestEntry> LoanGuarantorSubstitutionRequestEntryWithLoanGuarantorSubstitutionRequestId(params Guid[] loanGuarantorSubstitutionRequestIds)
        {
            // Specification Must start from new TrueSpecification() for Nested Criteria to be effective.
            Specification<LoanGuarantorSubstitutionRequestEntry> loanGuarantorSubstitutionRequestEntrySpec = new TrueSpecification<LoanGuarantorSubstitutionRequestEntry>();

            // One DirectSpecification per id is collected here before being folded into a single
            // OR chain.
            var loanGuarantorSubstitutionRequestIdSpecs = new List<Specification<LoanGuarantorSubstitutionRequestEntry>>();

            // A null array skips all of this and returns the accept-all spec, so every entry
            // matches. Calling with no arguments passes an empty array, which gives the same
            // result through the Any check.
            if (loanGuarantorSubstitutionRequestIds != null)
            {
                Array.ForEach(loanGuarantorSubstitutionRequestIds, loanGuarantorSubstitutionRequestId =>
                {
                    var loanGuarantorSubstitutionRequestEntrySpecInternal = new DirectSpecification<LoanGuarantorSubstitutionRequestEntry>(x => x.LoanGuarantorSubstitutionRequestId == loanGuarantorSubstitutionRequestId);

                    loanGuarantorSubstitutionRequestIdSpecs.Add(loanGuarantorSubstitutionRequestEntrySpecInternal);
                });

                if (loanGuarantorSubstitutionRequestIdSpecs.Any())
                {
                    // Seeding with the first spec avoids ORing with a true spec, which would
                    // accept every entry. For ids A, B and C the loop yields (A | B) | C.
                    Specification<LoanGuarantorSubstitutionRequestEntry> tmpSpecs = loanGuarantorSubstitutionRequestIdSpecs[0];

                    for (int i = 1; i < loanGuarantorSubstitutionRequestIdSpecs.Count; i++)
                    {
                        tmpSpecs = tmpSpecs | loanGuarantorSubstitutionRequestIdSpecs[i];
                    }

                    // With a single id, the chain is just that id's test. Duplicate ids add
                    // repeated OR terms that do not change the result.
                    loanGuarantorSubstitutionRequestEntrySpec = loanGuarantorSubstitutionRequestEntrySpec & tmpSpecs;
                }
            }

            return loanGuarantorSubstitutionRequestEntrySpec;
        }
    }
}
