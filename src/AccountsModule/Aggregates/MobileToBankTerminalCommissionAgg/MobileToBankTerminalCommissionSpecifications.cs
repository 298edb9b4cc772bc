/*
 * Specifications over terminal-commission links: match all, or select the links of one terminal.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.MobileToBankTerminalCommissionAgg
{
    public static class MobileToBankTerminalCommissionSpecifications
    {
        public static Specification<MobileToBankTerminalCommission> DefaultSpec()
        {
            return new TrueSpecification<MobileToBankTerminalCommission>();
        }

        public static ISpecification<MobileToBankTerminalCommission> MobileToBankTerminalCommissionWithMobileToBankTerminalId(Guid mobileToBankTerminalId)
        {
            // There is no Guid.Empty guard, so an empty id matches only links whose terminal id is
            // itself empty.
            return new DirectSpecification<MobileToBankTerminalCommission>(x => x.MobileToBankTerminalId == mobileToBankTerminalId);
        }
    }
}
