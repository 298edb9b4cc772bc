/*
 * Supplies specifications for querying AlternateChannelConfiguration: a starting spec, an exact
 * match on Type, and a text search on Description.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.AlternateChannelConfigurationAgg
{
    public static class AlternateChannelConfigurationSpecifications
    {
        public static Specification<AlternateChannelConfiguration> DefaultSpec()    
        {
            Specification<AlternateChannelConfiguration> spec = new TrueSpecification<AlternateChannelConfiguration>();

            return spec;
        }

        /// <summary>
        /// Matches configurations whose Type equals the given code. The DirectSpecification is
        /// returned on its own and is not combined with DefaultSpec.
        /// </summary>
        public static Specification<AlternateChannelConfiguration> AlternateChannelConfiguration(short type)
        {
            DirectSpecification<AlternateChannelConfiguration> channelIDSpec =
                   new DirectSpecification<AlternateChannelConfiguration>(x => x.Type == type);

            return channelIDSpec;
        }

        public static Specification<AlternateChannelConfiguration> AlternateChannelConfigurationFullText(string text)
        {
            Specification<AlternateChannelConfiguration> spec = DefaultSpec();

            // Blank or whitespace text leaves DefaultSpec unchanged; other text narrows it with &=
            // to descriptions that contain that text.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var textSpec = new DirectSpecification<AlternateChannelConfiguration>(c => c.Description.Contains(text));
                spec &= textSpec;
            }

            return spec;
        }
    }
}
