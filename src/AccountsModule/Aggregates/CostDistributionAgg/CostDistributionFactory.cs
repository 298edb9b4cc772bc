using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CostDistributionAgg
{
    /// <summary>
    /// Class CostDistributionFactory.
    /// </summary>
    public static class CostDistributionFactory
    {
        /// <summary>
        /// Creates the cost distribution.
        /// </summary>
        /// <param name="costDistributionRuleId">The cost distribution rule identifier.</param>
        /// <param name="costCenterId">The cost center identifier.</param>
        /// <param name="description">The description.</param>
        /// <param name="percentage">The percentage.</param>
        /// <returns>CostDistribution.</returns>
        public static CostDistribution CreateCostDistribution(
            Guid costDistributionRuleId, Guid costCenterId, string description, double percentage)
        {
            // Creates one cost centre share of a rule.
            var costDistribution = new CostDistribution();
            costDistribution.GenerateNewIdentity();
            costDistribution.CostDistributionRuleId = costDistributionRuleId;
            costDistribution.CostCenterId           = costCenterId;
            costDistribution.Description            = description;
            // The percentage is stored without any check: negative values, values over 100 and
            // totals across a rule's shares are all accepted unvalidated.
            costDistribution.Percentage             = percentage;
            costDistribution.CreatedDate            = DateTime.Now;
            return costDistribution;
        }
    }
}
