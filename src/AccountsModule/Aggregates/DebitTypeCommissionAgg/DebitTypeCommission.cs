/*
 * Link entity pairing one debit type with one commission by id; its DebitType and Commission
 * navigation properties have private setters, so only the ids are set from outside the class.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.DebitTypeAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DebitTypeCommissionAgg
{
    public class DebitTypeCommission : Entity
    {
        public Guid DebitTypeId { get; set; }
        public virtual DebitType DebitType { get; private set; }
        public Guid CommissionId { get; set; }
        public virtual Commission Commission { get; private set; }
    }
}
