/*
 * Builds query predicates for channel type commissions: DefaultSpec matches every row, and
 * AlternateChannelTypeCommission narrows that to one channel type and charge type pair.
 */
using System.Linq.Expressions;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelTypeCommissionAgg
{
    /// <summary>
    /// Defines the specifications available for AlternateChannelTypeCommission.
    /// Other specifications can be added here to encapsulate domain queries
    /// </summary>
    public static class AlternateChannelTypeCommissionSpecifications
    {
        public static Specification<AlternateChannelTypeCommission> DefaultSpec()
        {
            Specification<AlternateChannelTypeCommission> specification = new TrueSpecification<AlternateChannelTypeCommission>();
            return specification;
        }

        public static ISpecification<AlternateChannelTypeCommission> AlternateChannelTypeCommission(int alternateChannelType, int alternateChannelKnownChargeType)
        {
            var specification = DefaultSpec();
            // Anding with the always-true default leaves only this test; both fields must equal
            // the arguments, and nothing here stops several rows from matching one pair.
            specification &= new DirectSpecification<AlternateChannelTypeCommission>(x => x.AlternateChannelType == alternateChannelType
                && x.KnownChargeType == alternateChannelKnownChargeType);
            return specification;
        }
    }
}
