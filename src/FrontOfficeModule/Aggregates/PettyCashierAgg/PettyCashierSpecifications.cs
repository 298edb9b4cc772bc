/*
 * Supplies query filters for petty cashiers: match all, match by branch, or match by description
 * text. The text filter uses Contains, not PATINDEX, so the PATINDEX sanitizer is not applied to
 * its input.
 */
using System;
using Infrastructure.Crosscutting.Framework.Utils;
using Domain.Seedwork;
using Domain.Seedwork.Specification;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.PettyCashierAgg {
    public class PettyCashierSpecifications {
        public static Specification<PettyCashier> DefaultSpec() {
            Specification<PettyCashier> spec = new TrueSpecification<PettyCashier>();
            return spec;
        }


        public static ISpecification<PettyCashier> PettyCashierWithBranchId(Guid branchId) {
            Specification<PettyCashier> spec = new DirectSpecification<PettyCashier>(x => x.BranchId == branchId);
            return spec;
        }


        public static Specification<PettyCashier> PettyCashierFullText(string text) {
            var spec = DefaultSpec();

            // Null, empty or whitespace text leaves the always-true spec, so every cashier
            // matches.
            if (!string.IsNullOrWhiteSpace(text)) {
                // The raw text goes into Contains, which Entity Framework translates to a SQL LIKE
                // on Description.
                var textSpec = new DirectSpecification<PettyCashier>(c => c.Description.Contains(text));
                spec &= textSpec;
            }

            return spec;
        }
    }
}
