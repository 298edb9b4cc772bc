using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.AutoshopReceivableEntryAgg
{
    /// <summary>
    ///   AutoshopReceivableEntryFactory
    /// </summary>
    public static class AutoshopReceivableEntryFactory
    {
        /// <summary>
        ///   Creates the AutoshopReceivableEntry.
        /// </summary>
        /// <param name="autoshopReceivableId"> The AutoshopReceivable identifier. </param>
        /// <param name="inventoryId"> The inventory identifier. </param>
        /// <param name="quantity"> The quantity. </param>
        /// <param name="sellingPrice"> The selling price. </param>
        /// <param name="primaryDescription"> The primary description. </param>
        /// <param name="secondaryDescription"> The secondary description. </param>
        /// <param name="reference"> The reference. </param>
        /// <returns> </returns>
        public static AutoshopReceivableEntry CreateAutoshopReceivableEntry(Guid autoshopReceivableId, Guid inventoryId,
            decimal quantity, decimal sellingPrice,
            string primaryDescription, string secondaryDescription,
            string reference)
        {
            // Remark and IsReversed are not set here, so a new entry starts with a null remark and
            // IsReversed false.
            var autoshopReceivableEntry = new AutoshopReceivableEntry
            {
                AutoshopReceivableId = autoshopReceivableId,
                InventoryId = inventoryId,
                Quantity = quantity,
                SellingPrice = sellingPrice,
                PrimaryDescription = primaryDescription,
                SecondaryDescription = secondaryDescription,
                Reference = reference,
            };

            // The identity and creation time are assigned here rather than by callers, so every
            // entry built through this factory gets a fresh key and a local-time CreatedDate from
            // DateTime.Now.
            autoshopReceivableEntry.GenerateNewIdentity();
            autoshopReceivableEntry.CreatedDate = DateTime.Now;

            return autoshopReceivableEntry;
        }

    }
}
