/*
 * Builds a new Vehicle from the customer, route, registration, fleet and document numbers and the
 * remarks the caller supplies. Identity is generated first. Every argument is copied as given with
 * no checks, and CreatedDate takes the local clock time.
 */
using System;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleAgg
{
    public static class VehicleFactory
    {
        public static Vehicle CreateVehicle(Guid customerId, Guid vehicleRouteId, string registrationNumber, string fleetNumber, string documentReferenceNumber, string remarks)
        {
            Vehicle vehicle = new Vehicle();

            vehicle.GenerateNewIdentity();
            vehicle.CustomerId = customerId;
            vehicle.VehicleRouteId = vehicleRouteId;
            vehicle.RegistrationNumber = registrationNumber;
            vehicle.FleetNumber = fleetNumber;
            vehicle.DocumentReferenceNumber = documentReferenceNumber;
            vehicle.Remarks = remarks;           
            vehicle.CreatedDate = DateTime.Now;

            return vehicle;
        }
    }
}
