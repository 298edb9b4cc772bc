using System;
using Domain.Seedwork;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CostDistributionAgg
{
    /// <summary>
    /// Class CostDistributionSpecifications. This class cannot be inherited.
    /// </summary>
    public static class CostDistributionSpecifications
    {
        #region  Specifications

        /// <summary>
        /// Defaults the spec.
        /// </summary>
        /// <returns>Specification&lt;CostDistribution&gt;.</returns>
        public static Specification<CostDistribution> DefaultSpec()
        {
            Specification<CostDistribution> specification = new TrueSpecification<CostDistribution>();
            return specification;
        }

        /// <summary>
        /// Costs the distribution with cost distribution rule identifier.
        /// </summary>
        /// <param name="costDistributionRuleId">The cost distribution rule identifier.</param>
        /// <returns>ISpecification&lt;CostDistribution&gt;.</returns>
        public static ISpecification<CostDistribution>
            CostDistributionWithCostDistributionRuleId(Guid costDistributionRuleId)
        {
            // Guid.Empty adds no condition and returns the distributions of every rule. Only a
            // non-empty id narrows the result to one rule's shares.
            Specification<CostDistribution> specification = new TrueSpecification<CostDistribution>();
            if (costDistributionRuleId != Guid.Empty)
                specification &= new DirectSpecification<CostDistribution>(x =>
                    x.CostDistributionRuleId == costDistributionRuleId);

            return specification;
        }

        #endregion
    }
}
