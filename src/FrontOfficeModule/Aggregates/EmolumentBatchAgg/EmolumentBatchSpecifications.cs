/*
 * Builds search predicates for emolument batches. Both overloads start from an inclusive
 * creation-date window, with the end date first passed through UberUtil.AdjustTimeSpan. They then
 * AND an optional text search that ORs matches on branch description, reference, emolument type
 * description and creator, plus an exact batch number when the text parses as an int. The second
 * overload also requires an exact status and, if any branch ids are given, membership in one of
 * those branches.
 */
using System.Linq;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Collections.Generic;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentBatchAgg
{
    public static class EmolumentBatchSpecifications
    {
        public static Specification<EmolumentBatch> DefaultSpec()
        {
            return new TrueSpecification<EmolumentBatch>();
        }

        public static Specification<EmolumentBatch> EmolumentBatchesWithDateRangeAndStatus(System.DateTime startDate, System.DateTime endDate, string text)
        {
            // endDate is reassigned before the lambda captures it, so the predicate compares
            // against the adjusted value.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            // Status is not part of this overload's filter; only the creation date and the
            // optional text narrow the result.
            Specification<EmolumentBatch> specification = new DirectSpecification<EmolumentBatch>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);

            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<EmolumentBatch> branchSpec = new DirectSpecification<EmolumentBatch>(c => c.Branch.Description.Contains(text));

                DirectSpecification<EmolumentBatch> referenceSpec = new DirectSpecification<EmolumentBatch>(c => c.Reference.Contains(text));

                DirectSpecification<EmolumentBatch> emolumentTypeSpec = new DirectSpecification<EmolumentBatch>(c => c.EmolumentType.Description.Contains(text));

                DirectSpecification<EmolumentBatch> createdBySpec = new DirectSpecification<EmolumentBatch>(c => c.CreatedBy.Contains(text));

                // Each Contains is a substring test, and a match on any one of the four fields is
                // enough.
                Specification<EmolumentBatch> textSpecification = branchSpec | referenceSpec | emolumentTypeSpec | createdBySpec;

                var number = 0;

                // When the text parses as a number, the batch-number match is OR-ed with the text
                // matches, so the date range still applies.
                if (int.TryParse(text.StripPunctuation(), out number))
                {
                    var batchNumberSpec = new DirectSpecification<EmolumentBatch>(x => x.BatchNumber == number);
                    textSpecification |= batchNumberSpec;
                }

                // The text group is ANDed with the date range, so a text hit outside the window is
                // still excluded.
                specification &= textSpecification;
            }

            return specification;
        }

        public static Specification<EmolumentBatch> EmolumentBatchesWithDateRangeAndStatus(System.DateTime startDate, System.DateTime endDate, int status, string text, params Guid[] branchIds)
        {
            endDate = UberUtil.AdjustTimeSpan(endDate);

            // Unlike the first overload, status is an exact match here, with the int compared
            // against the byte Status column.
            Specification<EmolumentBatch> specification = new DirectSpecification<EmolumentBatch>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);

            //Setup Branch Iteration
            List<Specification<EmolumentBatch>> branchSpecs = new List<Specification<EmolumentBatch>>();

            // A null array skips the branch filter, and so does an empty one because no specs are
            // added; in both cases batches from every branch pass.
            if (branchIds != null)
            {
                Array.ForEach(branchIds, branchId =>
                {
                    var branchSpec = new DirectSpecification<EmolumentBatch>(x => x.BranchId == branchId);

                    branchSpecs.Add(branchSpec);
                });

                if (branchSpecs.Any())
                {
                    // Seeding with the first spec matters, because ORing with a match-all spec
                    // would let every branch through; ids a and b give BranchId == a OR BranchId
                    // == b, which is then ANDed onto the date and status filter.
                    var branchExpression = branchSpecs[0];

                    for (var i = 1; i < branchSpecs.Count; i++)
                    {
                        branchExpression |= branchSpecs[i];
                    }

                    specification &= branchExpression;
                }
            }

            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<EmolumentBatch> branchSpec = new DirectSpecification<EmolumentBatch>(c => c.Branch.Description.Contains(text));

                DirectSpecification<EmolumentBatch> referenceSpec = new DirectSpecification<EmolumentBatch>(c => c.Reference.Contains(text));

                DirectSpecification<EmolumentBatch> emolumentTypeSpec = new DirectSpecification<EmolumentBatch>(c => c.EmolumentType.Description.Contains(text));

                DirectSpecification<EmolumentBatch> createdBySpec = new DirectSpecification<EmolumentBatch>(c => c.CreatedBy.Contains(text));

                Specification<EmolumentBatch> textSpecification = branchSpec | referenceSpec | emolumentTypeSpec | createdBySpec;

                var number = 0;

                // As above, a numeric text OR-s the batch number with the text matches, so the
                // date, status and branch limits still apply.
                if (int.TryParse(text.StripPunctuation(), out number))
                {
                    var batchNumberSpec = new DirectSpecification<EmolumentBatch>(x => x.BatchNumber == number);
                    textSpecification |= batchNumberSpec;
                }

                specification &= textSpecification;
            }

            return specification;
        }
    }
}
