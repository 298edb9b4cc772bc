/*
 * Query filters for withdrawal settlement modes: a match-all base, a description search, the
 * unlocked default mode, and the modes for one savings product.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalSettlementModeAgg
{
    /// <summary>
    /// An expression tree that represents a specification
    /// </summary>
    public static class WithdrawalSettlementModeSpecifications
    {
        public static Specification<WithdrawalSettlementMode> DefaultSpec()
        {
            return new TrueSpecification<WithdrawalSettlementMode>();
        }

        public static Specification<WithdrawalSettlementMode> WithdrawalSettlementModeFullText(string text)
        {
            Specification<WithdrawalSettlementMode> spec = DefaultSpec();
            // Blank text keeps the match-all spec; otherwise only rows whose Description contains
            // the text pass.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var hint = new DirectSpecification<WithdrawalSettlementMode>(c => c.Description.Contains(text));
                spec &= hint;
            }
            return spec;
        }

        public static Specification<WithdrawalSettlementMode>
            DefaultWithdrawalSettlementMode()
        {
            // Keeps only modes that are both unlocked and flagged default; several rows can match
            // if more than one mode is flagged.
            return new DirectSpecification<WithdrawalSettlementMode>(
                x => x.IsLocked == false && x.IsDefault);
        }

        public static Seedwork.Specification.Specification<WithdrawalSettlementMode>
            WithdrawalSettlementModeWithSavingsProductId(System.Guid savingsProductId)
        {
            // Matches on the savings product id alone, so more than one mode may be returned for
            // the same product.
            return new DirectSpecification<WithdrawalSettlementMode>(
                x => x.SavingsProductId == savingsProductId);
        }
    }
}
