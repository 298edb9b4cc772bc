/*
 * Joins one EmolumentType to one SavingsProduct through their Guid keys, as a link row with no
 * logic. Both navigation properties have private setters, so only the keys are assigned in code.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.SavingsProductAgg;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentTypeAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentTypeSavingsProductProductAgg
{
    public class EmolumentTypeSavingsProduct : Entity
    {
        public Guid EmolumentTypeId { get; set; }
        public virtual EmolumentType EmolumentType { get; private set; }

        public Guid SavingsProductId { get; set; }
        public virtual SavingsProduct SavingsProduct { get; private set; }
    }
}
