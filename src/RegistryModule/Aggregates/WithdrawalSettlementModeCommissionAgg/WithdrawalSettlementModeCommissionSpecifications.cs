/*
 * Filters for mode-to-commission links: a match-all spec, and one that selects every link
 * belonging to a given settlement mode.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalSettlementModeCommissionAgg
{
    /// <summary>
    /// An expression tree that represents a specification
    /// </summary>
    public static class WithdrawalSettlementModeCommissionSpecifications
    {
        public static Specification<WithdrawalSettlementModeCommission> DefaultSpec()
        {
            return new TrueSpecification<WithdrawalSettlementModeCommission>();
        }

        public static ISpecification<WithdrawalSettlementModeCommission>
            WithdrawalSettlementModeCommissionWithWithdrawalSettlementModeId(Guid withdrawalSettlementModeId)
        {
            // Returns ISpecification rather than Specification, unlike DefaultSpec. The filter
            // compares only WithdrawalSettlementModeId.
            return new DirectSpecification<WithdrawalSettlementModeCommission>(
                x => x.WithdrawalSettlementModeId == withdrawalSettlementModeId);
        }
    }
}
