/*
 * Builds credit batch query specifications from a date range, a status, optionally a type,
 * optional branch ids and optional search text. Each overload starts from a date and status
 * condition that always applies (plus type where given), ANDs in an OR of branch matches when ids
 * are supplied, then ANDs in an OR of text matches. The four overloads repeat the same text-search
 * block, so a change to the searched fields has to be made in each of them.
 */
using System;
using System.Linq;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CreditBatchAgg
{
    public static class CreditBatchSpecifications
    {
        /// <summary>
        /// A call without branch ids binds to this overload, since C# prefers a method that fits in
        /// normal form over a params expansion.
        /// </summary>
        public static Specification<CreditBatch> CreditBatchesWithDateRangeAndStatus(DateTime startDate, DateTime endDate, int status, string text)
        {
            // endDate goes through UberUtil.AdjustTimeSpan before use, and the bound below is
            // inclusive, so a batch created exactly at the adjusted end still matches.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            // Date range and status always apply; the text filter can only narrow this result,
            // never widen it.
            Specification<CreditBatch> spec = new DirectSpecification<CreditBatch>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);

            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec1 = new DirectSpecification<CreditBatch>(c => (c.Branch.Description.Contains(text)));
                var spec2 = new DirectSpecification<CreditBatch>(c => (c.Reference.Contains(text)));
                var spec3 = new DirectSpecification<CreditBatch>(c => (c.CreditType.Description.Contains(text)));
                var spec4 = new DirectSpecification<CreditBatch>(c => (c.CreatedBy.Contains(text)));

                // A batch matches the text if any one of branch description, reference, credit
                // type description or creator contains it.
                Specification<CreditBatch> textSpec = spec1 | spec2 | spec3 | spec4;

                // For text such as "abc" TryParse fails, intFilter stays unused and only the four
                // substring matches decide.
                var intFilter = 0;
                // Text that parses as an int after StripPunctuation is also tried as a batch
                // number, as an alternative to the text matches within the date and status.
                if (int.TryParse(text.StripPunctuation(), out intFilter))
                {
                    var spec5 = new DirectSpecification<CreditBatch>(x => x.BatchNumber == intFilter);
                    textSpec |= spec5;
                }

                // The OR group is ANDed as one unit, so a batch with a matching reference still
                // needs the date and status to hold.
                spec &= textSpec;
            }

            return spec;
        }

        /// <summary>
        /// Same steps as the first overload, but Type must also equal the given type.
        /// </summary>
        public static Specification<CreditBatch> CreditBatchesWithDateRangeAndStatus(DateTime startDate, DateTime endDate, int status, int type, string text)
        {
            endDate = UberUtil.AdjustTimeSpan(endDate);

            // Type joins the conditions that always apply, so a text or batch number match in
            // another type is excluded.
            Specification<CreditBatch> spec = new DirectSpecification<CreditBatch>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Type == type && x.Status == status);

            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec1 = new DirectSpecification<CreditBatch>(c => (c.Branch.Description.Contains(text)));
                var spec2 = new DirectSpecification<CreditBatch>(c => (c.Reference.Contains(text)));
                var spec3 = new DirectSpecification<CreditBatch>(c => (c.CreditType.Description.Contains(text)));
                var spec4 = new DirectSpecification<CreditBatch>(c => (c.CreatedBy.Contains(text)));

                Specification<CreditBatch> textSpec = spec1 | spec2 | spec3 | spec4;

                var intFilter = 0;
                if (int.TryParse(text.StripPunctuation(), out intFilter))
                {
                    var spec5 = new DirectSpecification<CreditBatch>(x => x.BatchNumber == intFilter);
                    textSpec |= spec5;
                }

                spec &= textSpec;
            }

            return spec;
        }

        /// <summary>
        /// Branch ids narrow the result to the listed branches; passing none, or null, leaves every
        /// branch in.
        /// </summary>
        public static Specification<CreditBatch> CreditBatchesWithDateRangeAndStatus(DateTime startDate, DateTime endDate, int status, string text, params Guid[] branchIds)
        {
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<CreditBatch> spec = new DirectSpecification<CreditBatch>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);

            // Collects one equality spec per id so they can be ORed into a single branch
            // condition.
            var branchSpecs = new System.Collections.Generic.List<Specification<CreditBatch>>();

            // A null array is skipped here; an empty one, as from a params call with no ids,
            // yields an empty list and no branch filter.
            if (branchIds != null)
            {
                // Each lambda invocation has its own branchId parameter, so every spec keeps its
                // own Guid.
                Array.ForEach(branchIds, branchId =>
                {
                    var spec1 = new DirectSpecification<CreditBatch>(x => x.BranchId == branchId);
                    branchSpecs.Add(spec1);
                });

                if (branchSpecs.Any())
                {
                    // The first spec seeds the OR chain; ids {A, B} give BranchId == A | BranchId
                    // == B.
                    var branchSpec = branchSpecs[0];
                    for (int i = 1; i < branchSpecs.Count; i++)
                    {
                        branchSpec |= branchSpecs[i];
                    }

                    // The branch group is ANDed onto the date and status condition, so a batch
                    // must belong to one of the listed branches.
                    spec &= branchSpec;
                }
            }

            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec2 = new DirectSpecification<CreditBatch>(c => (c.Branch.Description.Contains(text)));
                var spec3 = new DirectSpecification<CreditBatch>(c => (c.Reference.Contains(text)));
                var spec4 = new DirectSpecification<CreditBatch>(c => (c.CreditType.Description.Contains(text)));
                var spec5 = new DirectSpecification<CreditBatch>(c => (c.CreatedBy.Contains(text)));

                Specification<CreditBatch> textSpec = spec2 | spec3 | spec4 | spec5;

                var intFilter = 0;
                // The batch number match is an alternative to the text matches, so the branch
                // list still applies.
                if (int.TryParse(text.StripPunctuation(), out intFilter))
                {
                    var spec6 = new DirectSpecification<CreditBatch>(x => x.BatchNumber == intFilter);
                    textSpec |= spec6;
                }

                // With both filters present a batch needs the date and status, one listed branch,
                // and one text or batch number match.
                spec &= textSpec;
            }

            return spec;
        }

        /// <summary>
        /// Combines the type condition with the branch list and text search; the steps match the
        /// overload above.
        /// </summary>
        public static Specification<CreditBatch> CreditBatchesWithDateRangeAndStatus(DateTime startDate, DateTime endDate, int status, int type, string text, params Guid[] branchIds)
        {
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<CreditBatch> spec = new DirectSpecification<CreditBatch>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Type == type && x.Status == status);

            var branchSpecs = new System.Collections.Generic.List<Specification<CreditBatch>>();

            if (branchIds != null)
            {
                Array.ForEach(branchIds, branchId =>
                {
                    var spec1 = new DirectSpecification<CreditBatch>(x => x.BranchId == branchId);
                    branchSpecs.Add(spec1);
                });

                if (branchSpecs.Any())
                {
                    var branchSpec = branchSpecs[0];
                    for (int i = 1; i < branchSpecs.Count; i++)
                    {
                        branchSpec |= branchSpecs[i];
                    }

                    spec &= branchSpec;
                }
            }

            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec2 = new DirectSpecification<CreditBatch>(c => (c.Branch.Description.Contains(text)));
                var spec3 = new DirectSpecification<CreditBatch>(c => (c.Reference.Contains(text)));
                var spec4 = new DirectSpecification<CreditBatch>(c => (c.CreditType.Description.Contains(text)));
                var spec6 = new DirectSpecification<CreditBatch>(c => (c.CreatedBy.Contains(text)));

                Specification<CreditBatch> textSpec = spec2 | spec3 | spec4 | spec6;

                var intFilter = 0;
                if(int.TryParse(text.StripPunctuation(), out intFilter))
                {
                    var spec5 = new DirectSpecification<CreditBatch>(x => x.BatchNumber == intFilter);
                    textSpec |= spec5;
                }

                spec &= textSpec;
            }

            return spec;
        }
    }
}
