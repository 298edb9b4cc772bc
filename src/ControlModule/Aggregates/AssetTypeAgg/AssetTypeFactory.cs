/*
 * Creates an AssetType with a new identity, its four optional ledger account ids, description,
 * depreciation settings and a CreatedDate of local now.
 */
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetTypeAgg
{
    public static class AssetTypeFactory
    {

        public static AssetType CreateAssetType(string description, int depreciationMethod,
            int usefulLife, bool isTangible,double factor, Guid? chartOfAccountId,
            Guid? accumulatedDepreciationAccountId, Guid? depreciationExpenseAccountId, Guid? gainLossAccountId)
        {


            var assetType = new AssetType();
            assetType.GenerateNewIdentity();

            // Account ids are stored as given; unlike AssetFactory, this factory does not convert
            // Guid.Empty to null.
            assetType.ChartOfAccountId = chartOfAccountId;
            assetType.AccumulatedDepreciationAccountId = accumulatedDepreciationAccountId;
            assetType.DepreciationExpenseAccountId = depreciationExpenseAccountId;
            assetType.GainLossAccountId = gainLossAccountId;
               
            assetType.Description = description;
            // The depreciation method code is narrowed from int to byte, so only values from 0 to
            // 255 keep their number.
            assetType.DepreciationMethod = (byte)depreciationMethod;
            assetType.UsefulLife = usefulLife;
            assetType.IsTangible = isTangible;
            assetType.Factor = factor;

            assetType.CreatedDate = DateTime.Now;

            return assetType;
        }

    }
}
