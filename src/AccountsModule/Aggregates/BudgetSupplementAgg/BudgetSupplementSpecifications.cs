/*
 * Builds query predicates over BudgetSupplement for repository lookups. They cover an always-true
 * default, a description search with and without a creation-date range, and lookups by source or
 * destination node within a posting period. Each call returns a new specification object.
 */
using System;


using System.Linq;




using Domain.Seedwork.Specification;

using Infrastructure.Crosscutting.Framework.Utils;



namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BudgetSupplementAgg

{
    public static class BudgetSupplementSpecifications

    {



        public static Specification<BudgetSupplement> DefaultSpec()

        {

            Specification<BudgetSupplement> specification = new TrueSpecification<BudgetSupplement>();

            return specification;

        }



        public static Specification<BudgetSupplement> BudgetSupplementFullText(string text)

        {

            Specification<BudgetSupplement> specification = DefaultSpec();



            // Null, empty or whitespace text keeps the true default, so every supplement matches.
            if (!string.IsNullOrWhiteSpace(text))

            {

                DirectSpecification<BudgetSupplement> theNameSpec = new DirectSpecification<BudgetSupplement>(c => c.Description.Contains(text));



                specification &= theNameSpec;



            }



            return specification;

        }

        public static Specification<BudgetSupplement> BudgetSupplementsWithDateRangeAndFilter(DateTime startDate, DateTime endDate, string text)

        {

            // The end date goes through UberUtil.AdjustTimeSpan before the inclusive <= comparison
            // below.
            endDate = UberUtil.AdjustTimeSpan(endDate);



            // Filters on CreatedDate, not ValueDate. A supplement entered today with an earlier
            // value date therefore falls in today's range.
            Specification<BudgetSupplement> specification = new DirectSpecification<BudgetSupplement>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);



            if (!string.IsNullOrWhiteSpace(text))

            {

                DirectSpecification<BudgetSupplement> theNameSpec = new DirectSpecification<BudgetSupplement>(c => c.Description.Contains(text));

                specification &= theNameSpec;



            }



            return specification;

        }





        /// <summary>
        /// Besides the source node, this lookup also requires the posting period to match.
        /// </summary>
        public static ISpecification<BudgetSupplement> BudgetSupplementWithSourceBudgetHierarchyId(Guid budgetHierarchyId,Guid postingPeriodId)

        {

            return new DirectSpecification<BudgetSupplement>(x => x.SourceBudgetHierarchyId == budgetHierarchyId && x.PostingPeriodId == postingPeriodId);

        }



        /// <summary>
        /// Mirrors the source lookup. A supplement whose source and destination are the same node
        /// matches both.
        /// </summary>
        public static ISpecification<BudgetSupplement> BudgetSupplementWithDestinationBudgetHierarchyId(Guid budgetHierarchyId, Guid postingPeriodId)

        {

            return new DirectSpecification<BudgetSupplement>(x => x.DestinationBudgetHierarchyId == budgetHierarchyId && x.PostingPeriodId == postingPeriodId);

        }
    }

}
