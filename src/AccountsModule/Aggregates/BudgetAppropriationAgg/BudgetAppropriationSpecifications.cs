/*
 * Supplies query predicates over BudgetAppropriation for repository lookups. They are an
 * always-true default, a creation-date range with an optional description search, and exact
 * matches on hierarchy, period and branch. Each call returns a new specification, so callers can
 * combine it further.
 */
using System;


using System.Linq;




using Domain.Seedwork.Specification;

using Infrastructure.Crosscutting.Framework.Utils;



namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BudgetAppropriationAgg

{
    public static class BudgetAppropriationSpecifications

    {



        public static Specification<BudgetAppropriation> DefaultSpec()

        {

            Specification<BudgetAppropriation> specification = new TrueSpecification<BudgetAppropriation>();

            return specification;

        }



        public static Specification<BudgetAppropriation> BudgetAppropriationFullText(DateTime startDate, DateTime endDate, string text)

        {

            // The end date goes through UberUtil.AdjustTimeSpan before the inclusive <= comparison
            // below.
            endDate = UberUtil.AdjustTimeSpan(endDate);



            Specification<BudgetAppropriation> specification = new DirectSpecification<BudgetAppropriation>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);



            // Null, empty or whitespace text adds no filter, so only the date range applies.
            if (!string.IsNullOrWhiteSpace(text))

            {

                DirectSpecification<BudgetAppropriation> theNameSpec = new DirectSpecification<BudgetAppropriation>(c => c.Description.Contains(text));

                specification &= theNameSpec;



            }



            return specification;

        }



        /// <summary>
        /// Unlike the full-text spec, these exact-match specs ignore CreatedDate.
        /// </summary>
        public static ISpecification<BudgetAppropriation> BudgetAppropriationWithBudgetHierarchyId(Guid budgetHierarchyId)

        {

            return new DirectSpecification<BudgetAppropriation>(x => x.BudgetHierarchyId == budgetHierarchyId);

        }



        public static ISpecification<BudgetAppropriation> BudgetAppropriationByBudgetHierarchyIdAndPostingPeriodId(Guid budgetHierarchyId, Guid postingPeriodId)

        {

            return new DirectSpecification<BudgetAppropriation>(x => x.BudgetHierarchyId == budgetHierarchyId && x.PostingPeriodId == postingPeriodId);

        }

        public static ISpecification<BudgetAppropriation> BudgetAppropriationByBudgetHierarchyIdAndPostingPeriodIdAndBranchId(Guid budgetHierarchyId, Guid postingPeriodId, Guid? branchId)

        {

            // Rows created without a branch hold null, not Guid.Empty, so pass null to find them.
            // Guid.Empty does not compare equal to a stored null.
            return new DirectSpecification<BudgetAppropriation>(x => x.BudgetHierarchyId == budgetHierarchyId && x.PostingPeriodId == postingPeriodId && x.BranchId == branchId);

        }

    }

}
