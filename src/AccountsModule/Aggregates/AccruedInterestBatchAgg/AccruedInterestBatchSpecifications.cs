/*
 * Builds query specifications for accrued interest batches. Both overloads start from an inclusive
 * creation-date range plus an exact status. When search text is given, they AND a filter that
 * matches branch description, reference or creator, widened to a batch number match when the text
 * parses as an integer. The second overload also ANDs an OR of branch id conditions before the
 * text filter. Specifications are combined with the | and & operators.
 */
using System;
using System.Linq;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AccruedInterestBatchAgg
{
    public static class AccruedInterestBatchSpecifications
    {
        public static Specification<AccruedInterestBatch> AccruedInterestBatchesWithDateRangeAndStatus(DateTime startDate, DateTime endDate, int status, string text)
        {
            // The end date goes through UberUtil.AdjustTimeSpan before it is used as the inclusive
            // upper bound below.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<AccruedInterestBatch> spec = new DirectSpecification<AccruedInterestBatch>(x => x.CreatedDate >= startDate
                                                                                                    && x.CreatedDate <= endDate
                                                                                                    && x.Status == status);
            // Null, empty or whitespace text adds no filter, so only the date and status
            // conditions apply.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Each Contains is a substring match, and the three are ORed, so a hit in any one
                // field qualifies a batch.
                Specification<AccruedInterestBatch> tspec1 = new DirectSpecification<AccruedInterestBatch>(c => c.Branch.Description.Contains(text));
                Specification<AccruedInterestBatch> tspec3 = new DirectSpecification<AccruedInterestBatch>(c => c.Reference.Contains(text));
                Specification<AccruedInterestBatch> tspec4 = new DirectSpecification<AccruedInterestBatch>(c => c.CreatedBy.Contains(text));
                Specification<AccruedInterestBatch> textSpec = tspec1 | tspec3 | tspec4;

                int number = 0;

                // TryParse fails for non-numeric text or values outside the int range, and then
                // only the three substring matches apply.
                if (int.TryParse(text.StripPunctuation(), out number))
                {
                    var tspec5 = new DirectSpecification<AccruedInterestBatch>(x => x.BatchNumber == number);

                    // The number is an alternative to the other text matches, still within the
                    // date range and status. For example, "1,024" strips to "1024".
                    textSpec |= tspec5;
                }

                spec &= textSpec;
            }

            return spec;
        }

        /// <summary>
        /// This overload has the same date, status and text logic as the one above, plus optional
        /// branch restriction.
        /// </summary>
        public static Specification<AccruedInterestBatch> AccruedInterestBatchesWithDateRangeAndStatus(DateTime startDate, DateTime endDate, int status, string text, params Guid[] branchIds)
        {
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<AccruedInterestBatch> spec = new DirectSpecification<AccruedInterestBatch>(x => x.CreatedDate >= startDate
                                                                                                    && x.CreatedDate <= endDate
                                                                                                    && x.Status == status);
            var branchSpecs = new System.Collections.Generic.List<Specification<AccruedInterestBatch>>();

            // A null branchIds array adds no branch condition.
            if (branchIds != null)
            {
                // Each lambda captures its own branchId, so every spec tests against a different
                // id.
                Array.ForEach(branchIds, branchId =>
                {
                    var spec1 = new DirectSpecification<AccruedInterestBatch>(x => x.BranchId == branchId);
                    branchSpecs.Add(spec1);
                });

                // An empty array leaves the list empty, so, as with null, batches from all
                // branches pass.
                if (branchSpecs.Any())//Append the branches criteria to return accruals only for these branches
                {
                    // Seeding with the first spec and ORing the rest avoids needing an empty
                    // starting spec; ids A, B and C become (A | B) | C.
                    var bspec = branchSpecs[0];
                    for (int i = 1; i < branchSpecs.Count; i++)
                    {
                        bspec |= branchSpecs[i];
                    }
                    spec &= bspec;
                }
            }

            if (!string.IsNullOrWhiteSpace(text))
            {
                Specification<AccruedInterestBatch> tspec1 = new DirectSpecification<AccruedInterestBatch>(c => c.Branch.Description.Contains(text));
                Specification<AccruedInterestBatch> tspec3 = new DirectSpecification<AccruedInterestBatch>(c => c.Reference.Contains(text));
                Specification<AccruedInterestBatch> tspec4 = new DirectSpecification<AccruedInterestBatch>(c => c.CreatedBy.Contains(text));
                Specification<AccruedInterestBatch> textSpec = tspec1 | tspec3 | tspec4;

                int number = 0;

                if (int.TryParse(text.StripPunctuation(), out number))
                {
                    var tspec5 = new DirectSpecification<AccruedInterestBatch>(x => x.BatchNumber == number);

                    // The number is an alternative to the other text matches, still within the
                    // branch, date and status conditions.
                    textSpec |= tspec5;
                }

                // The text filter is ANDed after the branch condition, so text can narrow the
                // branch results but never add batches from other branches.
                spec &= textSpec;
            }

            return spec;
        }
    }
}
