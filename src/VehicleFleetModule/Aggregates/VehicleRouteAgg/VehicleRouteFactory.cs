/*
 * Creates a VehicleRoute from a description: the identity is generated, the description is copied
 * without checks, CreatedDate is set to local time, and IsLocked stays false.
 */
using System;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleRouteAgg
{
    public static class VehicleRouteFactory
    {
        public static VehicleRoute CreateVehicleRoute(string description)
        {
            var vehicleRoute = new VehicleRoute();

            vehicleRoute.GenerateNewIdentity();
            vehicleRoute.Description = description;           
            vehicleRoute.CreatedDate = DateTime.Now;

            return vehicleRoute;
        }
    }
}
