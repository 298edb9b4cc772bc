using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountBalanceSpoolAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountBalanceSpoolEntryAgg
{
    /// <summary>
    /// Class CustomerAccountBalanceSpoolEntry.
    /// Implements the <see cref="Domain.Seedwork.Entity" />
    /// </summary>
    /// <seealso cref="Domain.Seedwork.Entity" />
    public class CustomerAccountBalanceSpoolEntry : Entity
    {
        #region  Public Properties

        /// <summary>
        /// Gets or sets the customer account balance spool identifier.
        /// </summary>
        /// <value>The customer account balance spool identifier.</value>
        public Guid CustomerAccountBalanceSpoolId { get; set; }

        /// <summary>
        /// Gets the customer account balance spool.
        /// </summary>
        /// <value>The customer account balance spool.</value>
        public virtual CustomerAccountBalanceSpool CustomerAccountBalanceSpool { get; private set; }

        /// <summary>
        /// Gets or sets the customer account identifier.
        /// </summary>
        /// <value>The customer account identifier.</value>
        public Guid CustomerAccountId { get; set; }

        /// <summary>
        /// Gets the customer account.
        /// </summary>
        /// <value>The customer account.</value>
        public virtual CustomerAccount CustomerAccount { get; private set; }

        /// <summary>
        /// Gets or sets the january.
        /// </summary>
        /// <value>The january.</value>
        public decimal January { get; set; }

        /// <summary>
        /// Gets or sets the february.
        /// </summary>
        /// <value>The february.</value>
        public decimal February { get; set; }

        /// <summary>
        /// Gets or sets the march.
        /// </summary>
        /// <value>The march.</value>
        public decimal March { get; set; }

        /// <summary>
        /// Gets or sets the april.
        /// </summary>
        /// <value>The april.</value>
        public decimal April { get; set; }

        /// <summary>
        /// Gets or sets the may.
        /// </summary>
        /// <value>The may.</value>
        public decimal May { get; set; }

        /// <summary>
        /// Gets or sets the june.
        /// </summary>
        /// <value>The june.</value>
        public decimal June { get; set; }

        /// <summary>
        /// Gets or sets the july.
        /// </summary>
        /// <value>The july.</value>
        public decimal July { get; set; }

        /// <summary>
        /// Gets or sets the august.
        /// </summary>
        /// <value>The august.</value>
        public decimal August { get; set; }

        /// <summary>
        /// Gets or sets the september.
        /// </summary>
        /// <value>The september.</value>
        public decimal September { get; set; }

        /// <summary>
        /// Gets or sets the october.
        /// </summary>
        /// <value>The october.</value>
        public decimal October { get; set; }

        /// <summary>
        /// Gets or sets the november.
        /// </summary>
        /// <value>The november.</value>
        public decimal November { get; set; }

        /// <summary>
        /// Gets or sets the december.
        /// </summary>
        /// <value>The december.</value>
        public decimal December { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public byte Status { get; set; }

        #endregion
    }
}
