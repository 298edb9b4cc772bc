/*
 * Creates a WithdrawalSettlementMode with a new identity, the given product ids, description and
 * switches, and a local-time creation stamp.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalSettlementModeAgg
{
    public static class WithdrawalSettlementModeFactory
    {        
        public static WithdrawalSettlementMode CreateWithdrawalSettlementMode(Guid consolidationInvestmentProductId, Guid savingsProductId, string description, bool chargeUnconsolidatedBalance, bool suppressNettingOff)
        {
            var item = new WithdrawalSettlementMode();
            // IsDefault and IsLocked are not set here, so a new mode starts as neither default nor
            // locked until SetAsDefault or Lock is called.
            item.GenerateNewIdentity();

            item.ConsolidationInvestmentProductId = consolidationInvestmentProductId;
            item.SavingsProductId = savingsProductId;
            item.Description = description;
            item.ChargeUnconsolidatedBalance = chargeUnconsolidatedBalance;
            item.SuppressNettingOff = suppressNettingOff;
            item.CreatedDate = DateTime.Now;

            return item;
        }        
    }
}
