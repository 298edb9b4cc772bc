/*
 * Links one EmolumentType to one Commission by their Guid keys, as a join row with no behaviour.
 * Only the keys are publicly settable, because both navigation properties have private setters.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionAgg;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentTypeAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentTypeCommissionAgg
{
    public class EmolumentTypeCommission : Entity
    {
        public Guid EmolumentTypeId { get; set; }
        public virtual EmolumentType EmolumentType { get; private set; }

        public Guid CommissionId { get; set; }
        public virtual Commission Commission { get; private set; }


    }
}
