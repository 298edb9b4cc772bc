/*
 * Supplies specifications for asset finance order entries, including selecting all lines of one
 * order.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetFinanceOrderEntryAgg
{
	public static class AssetFinanceOrderEntrySpecifications
    {
        public static Specification<AssetFinanceOrderEntry> DefaultSpec()
		{
			return new TrueSpecification<AssetFinanceOrderEntry>();
		}

        /// <summary>
        /// Matches entries whose AssetFinanceOrderId equals the given key; there is no text filter.
        /// </summary>
        public static Specification<AssetFinanceOrderEntry> AssetFinanceOrderEntryWithAssetFinanceOrderId(Guid assetFinanceOrderId)
		{
            return new DirectSpecification<AssetFinanceOrderEntry>(x => x.AssetFinanceOrderId == assetFinanceOrderId);
		}
    }
}
