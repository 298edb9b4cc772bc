using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeBenefactorProductAgg
{
    /// <summary>
    /// Class CreditTypeBenefactorProduct.
    /// </summary>
    public class CreditTypeBenefactorProduct : Entity
    {
        #region  Public Properties

        /// <summary>
        /// Gets or sets the credit type identifier.
        /// </summary>
        /// <value>The credit type identifier.</value>
        public Guid CreditTypeId { get; set; }

        /// <summary>
        /// Gets the credit type.
        /// </summary>
        /// <value>The credit type.</value>
        public virtual CreditType CreditType { get; private set; }

        /// <summary>
        /// Gets or sets the product code.
        /// </summary>
        /// <value>The product code.</value>
        public byte ProductCode { get; set; }
        
        /// <summary>
        /// Gets or sets the target product identifier.
        /// </summary>
        /// <value>The target product identifier.</value>
        public Guid TargetProductId { get; set; }
        #endregion
    }
}
