/*
 * Builds query predicates over BudgetHierarchy: an always-true default, an optional description
 * search, and a filter for root nodes.
 */
using System;


using System.Linq;




using Domain.Seedwork.Specification;

using Infrastructure.Crosscutting.Framework.Utils;



namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BudgetHierarchyAgg

{
    public static class BudgetHierarchySpecifications

    {



        public static Specification<BudgetHierarchy> DefaultSpec()

        {

            Specification<BudgetHierarchy> specification = new TrueSpecification<BudgetHierarchy>();

            return specification;

        }



        public static Specification<BudgetHierarchy> BudgetHierarchyFullText(string text)

        {

            Specification<BudgetHierarchy> specification = DefaultSpec();



            // Null, empty or whitespace text leaves the true default, which matches every node.
            if (!string.IsNullOrWhiteSpace(text))

            {

                DirectSpecification<BudgetHierarchy> theNameSpec = new DirectSpecification<BudgetHierarchy>(c => c.Description.Contains(text));



                specification &= theNameSpec;



            }



            return specification;

        }



        public static ISpecification<BudgetHierarchy> ParentBudgetHierarchies()

        {

            // Roots are nodes whose ParentId is null. Because the factory turns Guid.Empty into
            // null, this includes nodes created with an empty parent id.
            return new TrueSpecification<BudgetHierarchy>() & new DirectSpecification<BudgetHierarchy>(c => c.ParentId == null);

        }

    }

}
