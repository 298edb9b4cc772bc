using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CostCenterAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodAgg;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.AutoshopReceivableAgg
{
    using Domain.Seedwork;

    /// <summary>
    /// Header of a workshop sale charged to a customer account. Branch, posting period and customer
    /// account are required keys, while the cost center and value date are optional.
    /// </summary>
    public class AutoshopReceivable : Entity
    {
        /// <summary>
        ///   Gets or sets the voucher number.
        /// </summary>
        /// <value>The voucher number.</value>
        public int VoucherNumber { get; set; }

        /// <summary>
        ///   Gets or sets the branch identifier.
        /// </summary>
        /// <value>The branch identifier.</value>
        public Guid BranchId { get; set; }

        /// <summary>
        ///   Gets the branch.
        /// </summary>
        /// <value>The branch.</value>
        public virtual Branch Branch { get; private set; }
        
        /// <summary>
        ///   Gets or sets the posting period identifier.
        /// </summary>
        /// <value>The posting period identifier.</value>
        public Guid PostingPeriodId { get; set; }

        /// <summary>
        ///   Gets the posting period.
        /// </summary>
        /// <value>The posting period.</value>
        public virtual PostingPeriod PostingPeriod { get; private set; }

        /// <summary>
        ///   Gets or sets the customer account identifier.
        /// </summary>
        /// <value>The customer account identifier.</value>
        public Guid CustomerAccountId { get; set; }

        /// <summary>
        ///   Gets the customer account.
        /// </summary>
        /// <value>The customer account.</value>
        public virtual CustomerAccount CustomerAccount { get; private set; }

        /// <summary>
        ///   Gets or sets the cost center identifier.
        /// </summary>
        /// <value>The cost center identifier.</value>
        public Guid? CostCenterId { get; set; }

        /// <summary>
        ///   Gets the cost center.
        /// </summary>
        /// <value>The cost center.</value>
        public virtual CostCenter CostCenter { get; private set; }


        /// <summary>
        ///   Gets or sets the value date.
        /// </summary>
        /// <value>The value date.</value>
        public DateTime? ValueDate { get; set; }

        /// <summary>
        ///   Gets or sets the remarks.
        /// </summary>
        /// <value>The remarks.</value>
        public string Remarks { get; set; }
    }
}
