/*
 * Links one PettyCashRequest to one Commission by Guid keys, as a join row with no logic. Its
 * navigation properties have private setters, so only the keys are set in code.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionAgg;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.PettyCashRequestAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.PettyCashRequestCommissionAgg
{
    public class PettyCashRequestCommission : Entity
    {
        public Guid PettyCashRequestId { get; set; }
        public virtual PettyCashRequest PettyCashRequest { get; private set; }

        public Guid CommissionId { get; set; }
        public virtual Commission Commission { get; private set; }


    }
}
