/*
 * Query predicates over AlternateChannelMessageTypeIndicator entities, returned as specification
 * objects that callers can narrow further with the & and | operators used elsewhere in these
 * classes.
 */
using System.Linq.Expressions;
using Domain.Seedwork;
using Domain.Seedwork.Specification;
using Domain.MainBoundedContext.AlternateChannelsModule.Aggregates.AlternateChannelMessageTypeIndicatorAgg;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System.Data.Entity.SqlServer;


namespace Domain.MainBoundedContext.AlternateChannelsModule.Aggregates.AlternateChannelMessageTypeIndicatorAgg
{
    public static class AlternateChannelMessageTypeIndicatorSpecifications
    {
        /// <summary>
        /// Matches every entity and serves as a starting point that narrower conditions are added
        /// to.
        /// </summary>
        public static Specification<AlternateChannelMessageTypeIndicator> DefaultSpec()
        {
            Specification<AlternateChannelMessageTypeIndicator> specification = new TrueSpecification<AlternateChannelMessageTypeIndicator>();

            return specification;
        }

        /// <summary>
        /// Exact equality on AlternateChannelType, returned through the ISpecification interface
        /// rather than the Specification class used by DefaultSpec.
        /// </summary>
        public static ISpecification<AlternateChannelMessageTypeIndicator> AlternateChannelMessageTypeIndicatorWithAlternateChannelType(int alternateChannelType)
        {
            return new DirectSpecification<AlternateChannelMessageTypeIndicator>(
                x => x.AlternateChannelType == alternateChannelType);
        }
    }
}
