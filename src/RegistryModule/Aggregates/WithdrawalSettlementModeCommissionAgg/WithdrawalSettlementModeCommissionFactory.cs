/*
 * Creates a commission link for a settlement mode with a fresh identity and a local-time creation
 * stamp. Neither id is checked against an existing mode or commission.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalSettlementModeCommissionAgg
{
    public static class WithdrawalSettlementModeCommissionFactory
    {
        public static WithdrawalSettlementModeCommission CreateWithdrawalSettlementModeCommission(Guid withdrawalSettlementModeId, Guid commissionId)
        {
            var item = new WithdrawalSettlementModeCommission();

            item.GenerateNewIdentity();
            item.WithdrawalSettlementModeId = withdrawalSettlementModeId;
            item.CommissionId = commissionId;
            
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
