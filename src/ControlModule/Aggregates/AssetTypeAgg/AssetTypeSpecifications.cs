/*
 * Query specifications for asset types: an unfiltered default and a search on Description.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Linq;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetTypeAgg
{
    public static class AssetTypeSpecifications
    {
        public static Specification<AssetType> DefaultSpec()
        {
            Specification<AssetType> specification = new TrueSpecification<AssetType>();

            return specification;

        }

        public static Specification<AssetType> AssetTypeFullText(string text)
        {
            Specification<AssetType> specification = DefaultSpec();

            // Blank or whitespace text leaves the default specification as it is; otherwise
            // Description must contain the text. Only Description is searched, not any account or
            // numeric field.
            if (!string.IsNullOrWhiteSpace(text))
            {
               
                var descSpec = new DirectSpecification<AssetType>(c => c.Description.Contains(text));
                
                specification &= descSpec;
            }

            return specification;
        }

    }
}
