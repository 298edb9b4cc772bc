/*
 * Creates an AssetMovementHistory with a new identity, the given source and destination, people,
 * remarks and type, and CreatedDate set to local now.
 */
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetMovementHistoryAgg
{
    public class AssetMovementHistoryFactory
    {
        public static AssetMovementHistory CreateAssetMovementHistory(
             Guid assetId, Guid? sourceDepartmentId, Guid destinationDepartmentId,
              Guid? sourceLocationId, Guid destinationLocationId, string sender, string recipient, string remarks, int type)
        {
            var assetMovementHistory = new AssetMovementHistory();

            assetMovementHistory.GenerateNewIdentity();

            assetMovementHistory.AssetId = assetId;

            // Source ids are stored exactly as passed, so Guid.Empty stays as it is, whereas the
            // destination location below is converted to null.
            assetMovementHistory.SourceDepartmentId = sourceDepartmentId;
            assetMovementHistory.DestinationDepartmentId = destinationDepartmentId;

            assetMovementHistory.SourceLocationId = sourceLocationId;
            // DestinationLocationId is stored as null when it is Guid.Empty.
            assetMovementHistory.DestinationLocationId = (destinationLocationId != Guid.Empty) ? destinationLocationId : (Guid?)null;

            assetMovementHistory.Sender = sender;
            assetMovementHistory.Recipient = recipient;

            assetMovementHistory.Remarks = remarks;
            // The int type is cast to byte and then widened to the short property; for example,
            // 300 becomes 44 in an unchecked context.
            assetMovementHistory.Type = (byte)type;

            assetMovementHistory.CreatedDate = DateTime.Now;
           


            return assetMovementHistory;
        }

    }
}
