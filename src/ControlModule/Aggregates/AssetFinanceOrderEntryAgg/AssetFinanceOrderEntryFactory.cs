/*
 * Creates an AssetFinanceOrderEntry for the given order key, copying description, quantity and
 * unit cost and stamping CreatedDate with local time. Values are stored as given; e.g. a negative
 * quantity or zero unit cost is not rejected.
 */
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetFinanceOrderEntryAgg
{
	public static class AssetFinanceOrderEntryFactory
    {
        public static AssetFinanceOrderEntry CreateAssetFinanceOrderEntry(Guid assetFinanceOrderId, String description, Double quantity, Decimal unitCost)
		{
            var assetFinanceOrderEntry = new AssetFinanceOrderEntry();

            assetFinanceOrderEntry.GenerateNewIdentity();
            assetFinanceOrderEntry.AssetFinanceOrderId = assetFinanceOrderId;
            assetFinanceOrderEntry.Description = description;
            assetFinanceOrderEntry.Quantity = quantity;
            assetFinanceOrderEntry.UnitCost = unitCost;
            assetFinanceOrderEntry.CreatedDate = DateTime.Now;

            return assetFinanceOrderEntry;
        }
    }
}
