/*
 * Query specifications for depreciation records: an unfiltered default, a date-range search with
 * optional text over the asset's tag number and item description, and a lookup by asset.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Linq;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetDepreciationAgg
{
    public class AssetDepreciationSpecifications
    {
        public static Specification<AssetDepreciation> DefaultSpec()
        {
            Specification<AssetDepreciation> specification = new TrueSpecification<AssetDepreciation>();

            return specification;

        }
        public static Specification<AssetDepreciation> AssetDepreciationsWithDateRange(
            string text, DateTime startDate, DateTime endDate)
        {
            // The end date goes through UberUtil.AdjustTimeSpan before use, and both bounds are
            // inclusive against CreatedDate.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<AssetDepreciation> specification =
                    new DirectSpecification<AssetDepreciation>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);

            // Blank or whitespace text adds no filter. Otherwise a record must also contain the
            // text in its asset's TagNumber or in its ItemRegister's Description, and either one
            // is enough.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var tagnoSpec = new DirectSpecification<AssetDepreciation>(c => c.Asset.TagNumber.Contains(text));
                var descSpec = new DirectSpecification<AssetDepreciation>(c => c.Asset.ItemRegister.Description.Contains(text));

                specification &= tagnoSpec | descSpec;
            }
            return specification;
        }

        public static Specification<AssetDepreciation> AssetDepreciationsByAssetId(Guid assetId)
        {
           return new DirectSpecification<AssetDepreciation>(x => x.AssetId == assetId);
        }
    }
}
