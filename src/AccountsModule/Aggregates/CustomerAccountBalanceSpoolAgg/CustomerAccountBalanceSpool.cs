using System;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountBalanceSpoolAgg
{
    /// <summary>
    /// Class CustomerAccountBalanceSpool.
    /// Implements the <see cref="Domain.Seedwork.Entity" />
    /// </summary>
    /// <seealso cref="Domain.Seedwork.Entity" />
    public class CustomerAccountBalanceSpool : Entity
    {
        #region  Public Properties

        /// <summary>
        /// Gets or sets the posting period identifier.
        /// </summary>
        /// <value>The posting period identifier.</value>
        public Guid PostingPeriodId { get; set; }

        /// <summary>
        /// Gets the posting period.
        /// </summary>
        /// <value>The posting period.</value>
        public virtual PostingPeriod PostingPeriod { get; private set; }

        /// <summary>
        /// Gets or sets the batch number.
        /// </summary>
        /// <value>The batch number.</value>
        public int BatchNumber { get; set; }

        /// <summary>
        /// Gets or sets the statistic.
        /// </summary>
        /// <value>The statistic.</value>
        public byte Statistic { get; set; }

        /// <summary>
        /// Gets or sets the duration.
        /// </summary>
        /// <value>The duration.</value>
        public virtual Duration Duration { get; set; }

        /// <summary>
        /// Gets or sets the date filter.
        /// </summary>
        /// <value>The date filter.</value>
        public byte DateFilter { get; set; }

        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        /// <value>The reference.</value>
        public string Reference { get; set; }

        #endregion
    }
}
