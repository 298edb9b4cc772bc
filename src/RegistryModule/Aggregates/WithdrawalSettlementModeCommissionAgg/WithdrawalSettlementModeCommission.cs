/*
 * Link entity tying one withdrawal settlement mode to one commission by id. Each pair is a
 * separate row, so a mode can have several commissions.
 */
using Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalSettlementModeAgg;
using Domain.Seedwork;
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionAgg;


namespace Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalSettlementModeCommissionAgg
{
    public class WithdrawalSettlementModeCommission : Entity
    {
        public Guid WithdrawalSettlementModeId { get; set; }
        public virtual WithdrawalSettlementMode WithdrawalSettlementMode { get; private set; }

        public Guid CommissionId { get; set; }
        public virtual Commission Commission { get; private set; }
    }
}
