/*
 * Builds VehicleProduct filters by vehicle or by registration number. Most of them split on
 * IsLocked and return only unlocked or only locked links, while the text overload ignores the lock
 * flag.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleProductAgg
{
    public static class VehicleProductSpecifications
    {               

        public static Specification<VehicleProduct> DefaultSpec()
        {
            return new TrueSpecification<VehicleProduct>();
        }
        /// <summary>
        /// Returns one vehicle's unlocked links; LockedVehicleProductWithVehicleId returns the
        /// locked ones, so the two together cover all of that vehicle's links.
        /// </summary>
        public static ISpecification<VehicleProduct> VehicleProductWithVehicleId(Guid vehicleId)
        {
            return new DirectSpecification<VehicleProduct>(x => x.VehicleId == vehicleId && x.IsLocked == false);
        }

        public static ISpecification<VehicleProduct> LockedVehicleProductWithVehicleId(Guid vehicleId)
        {
            return new DirectSpecification<VehicleProduct>(x => x.VehicleId == vehicleId && x.IsLocked == true);
        }

        /// <summary>
        /// Compares the whole registration string exactly through the Vehicle navigation and keeps
        /// only unlocked links.
        /// </summary>
        public static ISpecification<VehicleProduct> VehicleProductWithRegistrationNumber(string registrationNumber)
        {
            return new DirectSpecification<VehicleProduct>(x => x.Vehicle.RegistrationNumber == registrationNumber && x.IsLocked == false);
        }

        /// <summary>
        /// All the vehicle's links; text that is not blank must appear in the remarks.
        /// </summary>
        public static ISpecification<VehicleProduct> VehicleProductWithVehicleId(Guid vehicleId, string text)
        {
            // There is no IsLocked test here, so locked and unlocked links both match, unlike the
            // one-argument overload.
            Specification<VehicleProduct> spec = new DirectSpecification<VehicleProduct>(x => x.VehicleId == vehicleId);

            if (!string.IsNullOrWhiteSpace(text))
            {
                var searchSpec = new DirectSpecification<VehicleProduct>(c => c.Remarks.Contains(text));

                spec &= searchSpec;
            }

            return spec;
        }
    }
}
