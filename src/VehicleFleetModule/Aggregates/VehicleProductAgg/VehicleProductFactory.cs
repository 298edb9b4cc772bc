/*
 * Creates a VehicleProduct from vehicle, fleet product and customer account ids. Contribution,
 * remarks and the lock flag are copied as given with no checks, and CreatedDate is stamped with
 * local time.
 */
using System;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleProductAgg
{
    public static class VehicleProductFactory
    {
        public static VehicleProduct CreateVehicleProduct(
            Guid vehicleId, Guid vehicleFleetProductId, Guid customerAccountId,
            decimal contribution, string remarks, bool isLocked)
        {
            var vsp = new VehicleProduct();

            vsp.GenerateNewIdentity();
            vsp.VehicleId = vehicleId;
            vsp.VehicleFleetProductId = vehicleFleetProductId;
            vsp.CustomerAccountId = customerAccountId;
            vsp.Contribution = contribution;
            vsp.Remarks = remarks;
            // The caller picks the initial lock state, which the specification filters then test.
            vsp.IsLocked = isLocked;
            vsp.CreatedDate = DateTime.Now;

            return vsp;
        }
    }
}
