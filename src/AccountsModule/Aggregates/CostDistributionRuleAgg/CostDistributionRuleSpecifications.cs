using Domain.Seedwork;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CostDistributionRuleAgg
{
    /// <summary>
    /// Class CostDistributionRuleSpecifications. This class cannot be inherited.
    /// </summary>
    public static class CostDistributionRuleSpecifications
    {
        #region  Specifications

        /// <summary>
        /// Defaults the spec.
        /// </summary>
        /// <returns>Specification&lt;CostDistributionRule&gt;.</returns>
        public static Specification<CostDistributionRule> DefaultSpec()
        {
            Specification<CostDistributionRule> specification = new TrueSpecification<CostDistributionRule>();
            return specification;
        }

        /// <summary>
        /// Costs the distribution rule full text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns>Specification&lt;CostDistributionRule&gt;.</returns>
        public static Specification<CostDistributionRule> CostDistributionRuleFullText(string text)
        {
            Specification<CostDistributionRule> specification = DefaultSpec();
            // Blank or null text returns every rule, as DefaultSpec does.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Contains is translated to SQL LIKE. A rule with a NULL Description never
                // matches.
                var rSpec = new DirectSpecification<CostDistributionRule>
                (c => c.Description.Contains(text));
                specification &= rSpec;
            }

            return specification;
        }

        #endregion
    }
}
