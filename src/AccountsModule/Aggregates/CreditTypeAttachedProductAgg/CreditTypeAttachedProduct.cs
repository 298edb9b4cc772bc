/*
 * Links a credit type to a target product given by TargetProductId, with a ProductCode held as a
 * byte alongside it.
 */
namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeAttachedProductAgg
{
    using System;
    using Seedwork;

    public class CreditTypeAttachedProduct : Entity
    {
        #region Associations

        public Guid CreditTypeId { get; set; }
        public virtual Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeAgg.CreditType CreditType { get; private set; }

        #endregion

        #region Behavior

        public byte ProductCode { get; set; }

        /// <summary>
        /// A bare id with no navigation property, unlike CreditTypeId.
        /// </summary>
        public Guid TargetProductId { get; set; }

        #endregion
    }
}
