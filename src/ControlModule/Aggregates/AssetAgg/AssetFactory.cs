/*
 * Builds a new Asset from raw arguments, gives it an identity and stamps CreatedDate with local
 * time, which is the value the date-range specifications filter on.
 */
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetAgg
{
    public static class AssetFactory
    {

        public static Asset CreateAsset(Guid? goodsReceivedNoteItemId, Guid? goodsDispatchNoteId,
                Guid? itemRegisterId,
                Guid? supplierId, Guid? branchId, string serialNumber, 
                            string manufacturer,
                            string model,
                            string tagNumber,
                            decimal purchasePrice,
                            decimal openingBookValue,
                            int usefulLife,
                            decimal residualValue,
                            Guid? locationId,
                            string remarks, int status)
        {


            var asset = new Asset();
           
            asset.GenerateNewIdentity();

            // Each optional id is normalized the same way: null and Guid.Empty both become null,
            // so an unselected reference never stores the empty Guid. For example, branchId =
            // Guid.Empty gives BranchId = null, and any other value passes through.
            asset.GoodsReceivedNoteItemId = (goodsReceivedNoteItemId == null || goodsReceivedNoteItemId == Guid.Empty) ? null : goodsReceivedNoteItemId;
            asset.GoodsDispatchNoteId = (goodsDispatchNoteId == null || goodsDispatchNoteId == Guid.Empty) ? null : goodsDispatchNoteId;

            asset.SupplierId = (supplierId == null || supplierId == Guid.Empty) ? null : supplierId;
            asset.BranchId = (branchId == null || branchId == Guid.Empty) ? null : branchId;
            asset.ItemRegisterId = (itemRegisterId == null || itemRegisterId == Guid.Empty) ? null : itemRegisterId;

            asset.LocationId = (locationId == null || locationId == Guid.Empty) ? null : locationId;

            // Text, price and life values are copied as given with no checks; DepartmentId and
            // Image are not set here.
            asset.SerialNumber = serialNumber;
            asset.Manufacturer = manufacturer;
            asset.Model = model;

            asset.TagNumber = tagNumber;

            asset.PurchasePrice = purchasePrice;
            asset.OpeningBookValue = openingBookValue;

            asset.UsefulLife = usefulLife;
            asset.ResidualValue = residualValue;


            asset.Remarks = remarks;
            // The int is narrowed to byte, and in an unchecked context only the low 8 bits
            // survive, so 256 would store 0.
            asset.Status = (byte)status;


            asset.CreatedDate = DateTime.Now;




            return asset;
        }

    }
}
