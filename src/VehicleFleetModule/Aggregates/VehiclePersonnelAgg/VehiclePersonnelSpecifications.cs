/*
 * Builds VehiclePersonnel query filters: a match-all default, a free-text search and exact filters
 * by customer or vehicle id. The search covers the customer's names and identity card number, the
 * vehicle registration, the badge number and the serial number. Each method returns a new
 * specification, so callers can combine them further.
 */
using Domain.Seedwork.Specification;
using System;
using Infrastructure.Crosscutting.Framework.Extensions;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehiclePersonnelAgg
{
    public static class VehiclePersonnelSpecifications
    {
        public static Specification<VehiclePersonnel> DefaultSpec()
        {
            return new TrueSpecification<VehiclePersonnel>(); ;
        }

        public static Specification<VehiclePersonnel> VehiclePersonnelFullText(string text)
        {
            Specification<VehiclePersonnel> spec = DefaultSpec();

            // Null, empty or whitespace text skips the search and returns the match-all default.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var nameSpec = new DirectSpecification<VehiclePersonnel>(c => c.Customer.Individual.FirstName.Contains(text));
                var lastNameSpec = new DirectSpecification<VehiclePersonnel>(c => c.Customer.Individual.LastName.Contains(text));
                var identityCardNumberSpec = new DirectSpecification<VehiclePersonnel>(c => c.Customer.Individual.IdentityCardNumber.Contains(text));

                var registrationNumberSpec = new DirectSpecification<VehiclePersonnel>(c => c.Vehicle.RegistrationNumber.Contains(text));
                var badgeNumberSpec = new DirectSpecification<VehiclePersonnel>(c => c.BadgeNumber.Contains(text));

                // A record matches when any one of the five fields contains the text; for example,
                // "AB" matches a plate "XAB 123" or a badge "AB-9".
                var textSpec = nameSpec | lastNameSpec | identityCardNumberSpec | registrationNumberSpec | badgeNumberSpec;

                int serialNumber = 0;
                // A numeric text, with punctuation stripped, is one more alternative: the serial
                // number. So "12" matches serial 12 and any field that contains "12".
                if (Int32.TryParse(text.StripPunctuation(), out serialNumber)) {
                    textSpec |= new DirectSpecification<VehiclePersonnel>(x => x.SerialNumber == serialNumber);
                }

                // The OR group is ANDed onto the default, so the search adds one condition instead
                // of widening the result.
                spec &= textSpec;
            }

            return spec;
        }

        /// <summary>
        /// Exact match on the linking id, giving every crew entry for one customer across all
        /// vehicles.
        /// </summary>
        public static Specification<VehiclePersonnel> VehiclePersonnelWithCustomerId(Guid customerId)
        {
            return new DirectSpecification<VehiclePersonnel>(x => x.CustomerId ==  customerId);
        }

        public static Specification<VehiclePersonnel> VehiclePersonnelWithVehicleId(Guid vehicleId)
        {
            return new DirectSpecification<VehiclePersonnel>(x => x.VehicleId == vehicleId);
        }

    }
}
