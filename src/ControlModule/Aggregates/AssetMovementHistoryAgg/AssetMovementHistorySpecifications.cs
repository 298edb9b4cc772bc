/*
 * Query specifications for movement records: an unfiltered default, all records of one asset, and
 * a creation-date range with optional text matched against the moved asset.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Linq;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetMovementHistoryAgg
{
    public static class AssetMovementHistorySpecifications
    {
        public static Specification<AssetMovementHistory> DefaultSpec()
        {
            Specification<AssetMovementHistory> specification = new TrueSpecification<AssetMovementHistory>();

            return specification;

        }


        public static Specification<AssetMovementHistory> AssetMovementHistoryWithAssetId(Guid assetId)
        {
            return new DirectSpecification<AssetMovementHistory>(h => h.AssetId == assetId);
        }

        public static Specification<AssetMovementHistory> AssetMovementHistoryByFilterWithDateRange(string text, DateTime startDate, DateTime endDate)
        {
            // The end date passes through UberUtil.AdjustTimeSpan, and then both bounds are
            // inclusive against CreatedDate.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<AssetMovementHistory> specification =
                    new DirectSpecification<AssetMovementHistory>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate );

            // Nonblank text narrows results to records whose asset TagNumber, SerialNumber or
            // ItemRegister Description contains it, and matching any one of the three is enough.
            // SerialNumber is searched here but not in the depreciation or disposal searches.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var tagnoSpec = new DirectSpecification<AssetMovementHistory>(c => c.Asset.TagNumber.Contains(text));
                var serialNoSpec = new DirectSpecification<AssetMovementHistory>(c => c.Asset.SerialNumber.Contains(text));
                var descSpec = new DirectSpecification<AssetMovementHistory>(c => c.Asset.ItemRegister.Description.Contains(text));

                specification &= tagnoSpec | serialNoSpec | descSpec;
            }
            return specification;
        }
    }
}
