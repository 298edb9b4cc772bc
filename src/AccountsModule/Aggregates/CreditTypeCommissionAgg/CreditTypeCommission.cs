/*
 * Joins a credit type to a commission through two required ids. Each id is paired with a
 * navigation property whose private setter keeps callers from assigning the related object
 * directly.
 */
namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeCommissionAgg
{
    using System;
    using Seedwork;

    public class CreditTypeCommission : Entity
    {
        #region Associations

        public Guid CreditTypeId { get; set; }
        public virtual Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeAgg.CreditType CreditType { get; private set; }

        public Guid CommissionId { get; set; }
        public virtual Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionAgg.Commission Commission { get; private set; }

        #endregion
    }
}
