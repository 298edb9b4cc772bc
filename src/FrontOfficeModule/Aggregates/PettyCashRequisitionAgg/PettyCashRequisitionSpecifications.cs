/*
 * Builds query specifications for finding petty cash requisitions. Most filters start from a
 * creation-date window and an exact status, with the end date passed through AdjustTimeSpan. They
 * can then narrow by cashier, by any of a set of branches, or by a PATINDEX pattern on Reference.
 * Pieces are joined with &= and |=, so the result stays an expression that Entity Framework can
 * translate to SQL, which SqlFunctions.PatIndex needs.
 */
using System;
using System.Data.Entity.SqlServer;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using Domain.Seedwork.Specification;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.PettyCashierAgg;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.PettyCashRequisitionAgg {
    public static class PettyCashRequisitionSpecifications {
        public static Specification<PettyCashRequisition> DefaultSpec() {
            Specification<PettyCashRequisition> spec = new TrueSpecification<PettyCashRequisition>();
            return spec;
        }


        /// <summary>
        /// Matches requisitions created between startDate and the adjusted endDate, both bounds
        /// inclusive, with exactly the given status; startDate is used as passed.
        /// </summary>
        public static Specification<PettyCashRequisition> PettyCashRequisitionWithDateRange(DateTime startDate, DateTime endDate, int status) {
            endDate = endDate.AdjustTimeSpan();
            Specification<PettyCashRequisition> spec = new DirectSpecification<PettyCashRequisition>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);
            return spec;
        }


        public static Specification<PettyCashRequisition> PettyCashRequisitionWithDateRangeAndFullText(DateTime startDate, DateTime endDate, int status, string text) {
            var spec = PettyCashRequisitionWithDateRange(startDate, endDate, status);

            // Null, empty or whitespace text adds no filter, so the result is the plain date-range
            // spec.
            if (!string.IsNullOrWhiteSpace(text)) {
                // PATINDEX support (% is wildcard)
                text = text.SanitizePatIndexInput();
                // PATINDEX returns the 1-based position of the first match, or 0 when there is
                // none, so > 0 means the pattern occurs somewhere in Reference.
                var textSpec = new DirectSpecification<PettyCashRequisition>(c => SqlFunctions.PatIndex(text, c.Reference) > 0);
                spec &= textSpec;
            }

            return spec;
        }

        public static Specification<PettyCashRequisition> PettyCashRequisitionWithDateRangeAndFullText(DateTime startDate, DateTime endDate, int status, string text, params Guid[] branchIds) {
            var spec = PettyCashRequisitionWithDateRange(startDate, endDate, status);

            List<Specification<PettyCashRequisition>> branchSpecs = new List<Specification<PettyCashRequisition>>();

            // A null or empty branchIds array adds no branch condition, so requisitions from every
            // branch match rather than none.
            if (branchIds != null) {
                // Builds one equality spec per branch id; OR-ing them gives, for ids A and B,
                // BranchId == A || BranchId == B. A repeated id only repeats a term.
                Array.ForEach(branchIds, branchId => {
                    Specification<PettyCashRequisition> directSpec = new DirectSpecification<PettyCashRequisition>(x => x.PettyCashier.BranchId == branchId);
                    branchSpecs.Add(directSpec);
                });

                if (branchSpecs.Any()) {
                    var compositeSpec = branchSpecs[0];
                    for (int i = 1; i < branchSpecs.Count; i++) {
                        compositeSpec |= branchSpecs[i];
                    }

                    // The OR group is ANDed onto the date and status spec as a single unit, so the
                    // branch alternatives do not loosen the date or status test.
                    spec &= compositeSpec;
                }
            }

            if (!string.IsNullOrWhiteSpace(text)) {
                // PATINDEX support (% is wildcard)
                text = text.SanitizePatIndexInput();
                var textSpec = new DirectSpecification<PettyCashRequisition>(c => SqlFunctions.PatIndex(text, c.Reference) > 0);
                spec &= textSpec;
            }

            return spec;
        }

        /// <summary>
        /// Puts the cashier id into the base expression alongside the dates and status instead of
        /// reusing PettyCashRequisitionWithDateRange; the end date is adjusted the same way.
        /// </summary>
        public static Specification<PettyCashRequisition> PettyCashRequisitionWithPettyCashierIdAndDateRangeAndFullText(Guid pettyCashierId, DateTime startDate, DateTime endDate, int status, string text) {
            endDate = endDate.AdjustTimeSpan();
            Specification<PettyCashRequisition> spec = new DirectSpecification<PettyCashRequisition>(x => x.PettyCashierId == pettyCashierId && x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.Status == status);
            if (!string.IsNullOrWhiteSpace(text)) {
                // PATINDEX support (% is wildcard)
                text = text.SanitizePatIndexInput();
                var textSpec = new DirectSpecification<PettyCashRequisition>(c => SqlFunctions.PatIndex(text, c.Reference) > 0);
                spec &= textSpec;
            }
            return spec;
        }
    }
}
