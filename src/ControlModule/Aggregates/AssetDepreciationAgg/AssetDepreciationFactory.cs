/*
 * Creates an AssetDepreciation with a new identity, the given figures and a CreatedDate of local
 * now.
 */
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetDepreciationAgg
{
    public class AssetDepreciationFactory
    {

        public static AssetDepreciation CreateAssetDepreciation(Guid assetId, decimal beginningBookValue,
           decimal totalDepreciableCost, decimal depreciationRate, decimal depreciationExpenses, decimal accumulatedDepreciation,
            decimal endingBookValue)
        {
            // Values are stored exactly as passed and the factory derives no figure from the
            // others, so ending book value and accumulated depreciation arrive already computed by
            // the caller.
            var assetDepreciation = new AssetDepreciation();

            assetDepreciation.GenerateNewIdentity();

            assetDepreciation.AssetId = assetId;

            assetDepreciation.BeginningBookValue = beginningBookValue;
            assetDepreciation.TotalDepreciableCost = totalDepreciableCost;

            assetDepreciation.DepreciationRate = depreciationRate;
            assetDepreciation.DepreciationExpenses = depreciationExpenses;
            assetDepreciation.AccumulatedDepreciation = accumulatedDepreciation;

            assetDepreciation.EndingBookValue = endingBookValue;

            // CreatedDate is what AssetDepreciationsWithDateRange filters on.
            assetDepreciation.CreatedDate = DateTime.Now;           

            return assetDepreciation;
        }

    }
}
