/*
 * Creates a CostDistributionRule with a newly generated identity, the given description and
 * duration, and a creation stamp from the local clock. IsLocked is never set here, so every rule
 * it returns starts unlocked until Lock is called.
 */
using System;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CostDistributionRuleAgg
{
    /// <summary>
    /// Class CostDistributionRuleFactory.
    /// </summary>
    public static class CostDistributionRuleFactory
    {
        /// <summary>
        /// Creates the cost distribution rule.
        /// </summary>
        /// <param name="description">The description.</param>
        /// <param name="duration">The duration.</param>
        /// <returns>CostDistributionRule.</returns>
        public static CostDistributionRule CreateCostDistributionRule(string description, Duration duration)
        {
            var costDistributionRule = new CostDistributionRule();
            costDistributionRule.GenerateNewIdentity();
            costDistributionRule.Description = description;
            costDistributionRule.Duration    = duration;
            // CreatedDate is local time from DateTime.Now, not UTC.
            costDistributionRule.CreatedDate = DateTime.Now;
            return costDistributionRule;
        }
    }
}
