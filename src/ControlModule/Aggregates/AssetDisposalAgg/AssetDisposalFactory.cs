/*
 * Creates an AssetDisposal with a new identity, the given asset, branch, reason and price, and
 * CreatedDate set to local now.
 */
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetDisposalAgg
{
    public static class AssetDisposalFactory
    {

        public static AssetDisposal CreateAssetDisposal(Guid assetId, Guid branchId,
                string reason, int condition, int recordStatus,
                decimal disposalPrice)
        {


            var assetDisposal = new AssetDisposal();
           
            assetDisposal.GenerateNewIdentity();

            assetDisposal.AssetId = assetId;
            assetDisposal.BranchId = branchId;
            assetDisposal.Reason = reason;
            // Both codes are narrowed from int to byte, so values outside 0 to 255 do not keep
            // their number.
            assetDisposal.Condition = (byte)condition;
            assetDisposal.RecordStatus = (byte)recordStatus;
            assetDisposal.DisposalPrice = disposalPrice;

            assetDisposal.CreatedDate = DateTime.Now;

            return assetDisposal;
        }

    }
}
