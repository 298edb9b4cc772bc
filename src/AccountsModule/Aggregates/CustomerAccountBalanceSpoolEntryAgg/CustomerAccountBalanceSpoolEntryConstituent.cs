using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountBalanceSpoolEntryAgg
{
    /// <summary>
    /// Class CustomerAccountBalanceSpoolEntryConstituent.
    /// Implements the <see cref="Domain.Seedwork.Entity" />
    /// </summary>
    /// <seealso cref="Domain.Seedwork.Entity" />
    public class CustomerAccountBalanceSpoolEntryConstituent : Entity
    {
        #region  Public Properties

        /// <summary>
        /// Gets or sets the customer account balance spool entry identifier.
        /// </summary>
        /// <value>The customer account balance spool entry identifier.</value>
        public Guid CustomerAccountBalanceSpoolEntryId { get; set; }

        /// <summary>
        /// Gets the customer account balance spool entry.
        /// </summary>
        /// <value>The customer account balance spool entry.</value>
        public virtual CustomerAccountBalanceSpoolEntry CustomerAccountBalanceSpoolEntry { get; private set; }

        /// <summary>
        /// Gets or sets the month.
        /// </summary>
        /// <value>The month.</value>
        public int Month { get; set; }

        /// <summary>
        /// Gets or sets the day.
        /// </summary>
        /// <value>The day.</value>
        public int Day { get; set; }

        /// <summary>
        /// Gets or sets the balance.
        /// </summary>
        /// <value>The balance.</value>
        public decimal? Balance { get; set; }

        #endregion
    }
}
