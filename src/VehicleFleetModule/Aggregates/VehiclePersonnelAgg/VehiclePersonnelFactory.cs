/*
 * Creates a VehiclePersonnel that links a customer and a vehicle with a type and badge details.
 * Each argument is copied without checks, and CreatedDate is stamped with local time.
 */
using System;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehiclePersonnelAgg
{
    public static class VehiclePersonnelFactory
    {
        public static VehiclePersonnel CreateVehiclePersonnel(
            System.Guid customerId, System.Guid vehicleId, System.Byte type, string badgeNumber, DateTime? badgeExpiryDate)
        {
            VehiclePersonnel vehiclePersonnel = new VehiclePersonnel();
            // SerialNumber and BadgeImageId are not set here, so they stay 0 and null on the
            // returned object.
            vehiclePersonnel.GenerateNewIdentity();

            vehiclePersonnel.CustomerId = customerId;
            vehiclePersonnel.VehicleId = vehicleId;
            vehiclePersonnel.Type = type;
            vehiclePersonnel.BadgeNumber = badgeNumber;
            vehiclePersonnel.BadgeExpiryDate = badgeExpiryDate;           
            vehiclePersonnel.CreatedDate = DateTime.Now;

            return vehiclePersonnel;
        }
    }
}
