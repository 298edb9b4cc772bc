/*
 * Builds date-range, status, branch and reference-search specifications for petty cash requests.
 * Every filter except DefaultSpec requires CreatedDate within the range and Status equal to the
 * given value. The full-text overloads start from PettyCashRequestWithDateRange; the branch-id
 * overload also ORs together one equality per branch before the text match is ANDed on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System.Data.Entity.SqlServer;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.PettyCashRequestAgg
{
    public static class PettyCashRequestSpecifications
    {
        public static Specification<PettyCashRequest> DefaultSpec()
        {
            Specification<PettyCashRequest> specification = new TrueSpecification<PettyCashRequest>();
            return specification;
        }

        public static Specification<PettyCashRequest> PettyCashRequestWithDateRange(DateTime startDate, DateTime endDate, int status)
        {
            // The end date is passed through UberUtil.AdjustTimeSpan, and the lambda captures the
            // adjusted value. The inclusive <= bound is therefore whatever that call returns, not
            // necessarily the raw endDate.
            endDate = UberUtil.AdjustTimeSpan(endDate);
            Specification<PettyCashRequest> pettyCashRequestSpecs =
            new DirectSpecification<PettyCashRequest>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);
            return pettyCashRequestSpecs;
        }

        public static Specification<PettyCashRequest> PettyCashRequestWithDateRangeAndFullText(DateTime startDate, DateTime endDate, int status, string text)
        {
            Specification<PettyCashRequest> pettyCashGrantSpecs = PettyCashRequestWithDateRange(startDate, endDate, status);
            // Null or whitespace text leaves only the date and status filter.
            if (!string.IsNullOrWhiteSpace(text))
            {
                text = text.SanitizePatIndexInput();
                // Only Reference is searched. PATINDEX gives the 1-based position of the pattern
                // or 0, so > 0 keeps matches, and a NULL Reference never matches.
                ISpecification<PettyCashRequest> textSpec0 = new DirectSpecification<PettyCashRequest>(c =>
                SqlFunctions.PatIndex(text, c.Reference) > 0);
                pettyCashGrantSpecs &= (Specification<PettyCashRequest>)textSpec0;
            }
            return pettyCashGrantSpecs;
        }

        /// <summary>
        /// A call with no branch ids binds to the four-argument overload, because C# prefers the
        /// unexpanded form over the params form. An explicit null or empty array here adds no
        /// branch condition, so the result then matches across all branches.
        /// </summary>
        public static Specification<PettyCashRequest> PettyCashRequestWithDateRangeAndFullText(DateTime startDate, DateTime endDate, int status, string text, params Guid[] branchIds)
        {
            Specification<PettyCashRequest> pettyCashGrantSpecs = PettyCashRequestWithDateRange(startDate, endDate, status);
            List<Specification<PettyCashRequest>> branchSpecs = new List<Specification<PettyCashRequest>>();

            if (branchIds != null)
            {
                Array.ForEach<Guid>(branchIds, delegate (Guid branchId)
                {
                    // Each request's nullable BranchId is compared with the captured id, so
                    // requests without a branch fall outside any branch list.
                    branchSpecs.Add(new DirectSpecification<PettyCashRequest>(x => x.BranchId == branchId));
                });
                if (branchSpecs.Any())
                {
                    // ORs the per-branch specs together, e.g. ids A and B give BranchId == A |
                    // BranchId == B. That result is then ANDed onto the date and status filter.
                    Specification<PettyCashRequest> branchSpec = branchSpecs[0];
                    for (int i = 1; i < branchSpecs.Count; i++)
                    {
                        branchSpec |= branchSpecs[i];
                    }
                    pettyCashGrantSpecs &= branchSpec;
                }
            }

            if (!string.IsNullOrWhiteSpace(text))
            {
                text = text.SanitizePatIndexInput();
                ISpecification<PettyCashRequest> textSpec0 = new DirectSpecification<PettyCashRequest>(c =>
                SqlFunctions.PatIndex(text, c.Reference) > 0);
                pettyCashGrantSpecs &= (Specification<PettyCashRequest>)textSpec0;
            }
            return pettyCashGrantSpecs;
        }

        /// <summary>
        /// Builds the single-branch date and status condition directly, not through
        /// PettyCashRequestWithDateRange, so it repeats the AdjustTimeSpan step itself.
        /// </summary>
        public static Specification<PettyCashRequest> PettyCashRequestWithBranchIdAndDateRangeAndFullText(Guid branchId, DateTime startDate, DateTime endDate, int status, string text)
        {
            endDate = UberUtil.AdjustTimeSpan(endDate);
            // The branch, both date bounds and status sit in one condition, so the text match
            // below can only narrow this set further.
            Specification<PettyCashRequest> pettyCashGrantSpecs = new DirectSpecification<PettyCashRequest>(x => x.BranchId == branchId && x.CreatedDate >= startDate &&
                           x.CreatedDate <= endDate && x.Status == status);
            if (!string.IsNullOrWhiteSpace(text))
            {
                text = text.SanitizePatIndexInput();
                ISpecification<PettyCashRequest> textSpec0 = new DirectSpecification<PettyCashRequest>(c =>
                SqlFunctions.PatIndex(text, c.Reference) > 0);
                pettyCashGrantSpecs &= (Specification<PettyCashRequest>)textSpec0;
            }
            return pettyCashGrantSpecs;
        }
    }
}
