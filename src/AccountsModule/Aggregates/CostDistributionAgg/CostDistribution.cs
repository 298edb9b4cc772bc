using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CostCenterAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CostDistributionRuleAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CostDistributionAgg
{
    /// <summary>
    /// Class CostDistribution.
    /// Implements the <see cref="Domain.Seedwork.Entity" />
    /// </summary>
    /// <seealso cref="Domain.Seedwork.Entity" />
    public class CostDistribution : Entity
    {
        #region  Public Properties

        /// <summary>
        /// Gets or sets the cost distribution rule identifier.
        /// </summary>
        /// <value>The cost distribution rule identifier.</value>
        public Guid CostDistributionRuleId { get; set; }

        /// <summary>
        /// Gets the cost distribution rule.
        /// </summary>
        /// <value>The cost distribution rule.</value>
        public virtual CostDistributionRule CostDistributionRule { get; private set; }

        /// <summary>
        /// Gets or sets the cost center identifier.
        /// </summary>
        /// <value>The cost center identifier.</value>
        public Guid CostCenterId { get; set; }

        /// <summary>
        /// Gets the cost center.
        /// </summary>
        /// <value>The cost center.</value>
        public virtual CostCenter CostCenter { get; private set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the percentage.
        /// </summary>
        /// <value>The percentage.</value>
        public double Percentage { get; set; }

        #endregion
    }
}
