using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.AccruedInterestBatchAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AccruedInterestBatchEntryAgg
{
    /// <summary>
    /// Defines the <see cref="AccruedInterestBatchEntry" />
    /// </summary>
    public class AccruedInterestBatchEntry : Entity
    {
        /// <summary>
        /// Gets or sets the AccruedInterestBatchId
        /// </summary>
        public Guid AccruedInterestBatchId { get; set; }

        /// <summary>
        /// Gets the AccruedInterestBatch
        /// </summary>
        public virtual AccruedInterestBatch AccruedInterestBatch { get; private set; }

        /// <summary>
        /// Gets or sets the CustomerAccountId
        /// </summary>
        public Guid CustomerAccountId { get; set; }

        /// <summary>
        /// Gets the CustomerAccount
        /// </summary>
        public virtual CustomerAccount CustomerAccount { get; private set; }

        /// <summary>
        /// Gets or sets the Yield
        /// </summary>
        public Decimal Yield { get; set; }

        /// <summary>
        /// Gets or sets the Status
        /// </summary>
        public byte Status { get; set; }

        /// <summary>
        /// Gets or sets the ExceptionMessage
        /// </summary>
        public string ExceptionMessage { get; set; }
    }
}
