using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.LevyAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionLevyAgg
{
    /// <summary>
    /// Class CommissionLevy.
    /// Implements the <see cref="Domain.Seedwork.Entity" />
    /// </summary>
    /// <seealso cref="Domain.Seedwork.Entity" />
    public class CommissionLevy : Entity
    {
        #region  Public Properties

        /// <summary>
        /// Gets or sets the commission identifier.
        /// </summary>
        /// <value>The commission identifier.</value>
        public Guid CommissionId { get; set; }

        /// <summary>
        /// Gets the commission.
        /// </summary>
        /// <value>The commission.</value>
        public virtual Commission Commission { get; private set; }

        /// <summary>
        /// Gets or sets the levy identifier.
        /// </summary>
        /// <value>The levy identifier.</value>
        public Guid LevyId { get; set; }

        /// <summary>
        /// Gets the levy.
        /// </summary>
        /// <value>The levy.</value>
        public virtual Levy Levy { get; private set; }

        #endregion
    }
}
