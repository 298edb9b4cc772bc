/*
 * Builds query filters for disciplinary cases: a match-all default, a free-text search and an
 * exact filter by crew member id. The search covers the crew member's customer names and identity
 * card number, the vehicle registration, the badge number, the court, the description and the
 * serial number. The class sits in the VehiclePersonnelIncidentAgg namespace, so it imports the
 * case entity's namespace.
 */
using Domain.Seedwork.Specification;
using Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehiclePersonnelDisciplinaryCaseAgg;
using System;
using Infrastructure.Crosscutting.Framework.Extensions;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehiclePersonnelIncidentAgg
{
    public static class VehiclePersonnelDisciplinaryCaseSpecifications
    {
        public static Specification<VehiclePersonnelDisciplinaryCase> DefaultSpec()
        {
            return new TrueSpecification<VehiclePersonnelDisciplinaryCase>(); ;
        }

        public static Specification<VehiclePersonnelDisciplinaryCase> FullText(string text)
        {
            Specification<VehiclePersonnelDisciplinaryCase> spec = DefaultSpec();

            // Null, empty or whitespace text returns the default unchanged.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // These three tests reach through VehiclePersonnel and Customer to the Individual
                // value object.
                var nameSpec = new DirectSpecification<VehiclePersonnelDisciplinaryCase>(c => c.VehiclePersonnel.Customer.Individual.FirstName.Contains(text));
                var lastNameSpec = new DirectSpecification<VehiclePersonnelDisciplinaryCase>(c => c.VehiclePersonnel.Customer.Individual.LastName.Contains(text));
                var identityCardNumberSpec = new DirectSpecification<VehiclePersonnelDisciplinaryCase>(c => c.VehiclePersonnel.Customer.Individual.IdentityCardNumber.Contains(text));

                var registrationNumberSpec = new DirectSpecification<VehiclePersonnelDisciplinaryCase>(c => c.VehiclePersonnel.Vehicle.RegistrationNumber.Contains(text));
                var badgeNumberSpec = new DirectSpecification<VehiclePersonnelDisciplinaryCase>(c => c.VehiclePersonnel.BadgeNumber.Contains(text));
                // Court and Description are the case's own fields; the other tests read from the
                // linked crew member and vehicle.
                var courtSpec = new DirectSpecification<VehiclePersonnelDisciplinaryCase>(c => c.Court.Contains(text));
                var descriptionSpec = new DirectSpecification<VehiclePersonnelDisciplinaryCase>(c => c.Description.Contains(text));




                // Any one of the seven tests is enough; for example, "traffic" matches a case
                // whose Description or Court contains "traffic".
                var textSpec = nameSpec | lastNameSpec | identityCardNumberSpec | registrationNumberSpec | badgeNumberSpec | courtSpec | descriptionSpec;

                int serialNumber = 0;
                // Text that parses as a number after punctuation is stripped is one more
                // alternative: the crew member's serial number. For example, "0042" matches
                // serial 42 and any text field that contains "0042".
                if (Int32.TryParse(text.StripPunctuation(), out serialNumber))
                {
                    // Compares the linked crew member's serial number, not a field of the case
                    // itself.
                    textSpec |= new DirectSpecification<VehiclePersonnelDisciplinaryCase>(x => x.VehiclePersonnel.SerialNumber == serialNumber);
                }

                // The text fields are combined with OR into a single group. That group is then
                // ANDed onto the spec.
                spec &= textSpec;
            }

            return spec;
        }

        /// <summary>
        /// Exact match on the foreign key, listing every case for one crew member.
        /// </summary>
        public static Specification<VehiclePersonnelDisciplinaryCase> WithVehiclePersonnelId(Guid vehiclePersonnelId)
        {
            return new DirectSpecification<VehiclePersonnelDisciplinaryCase>(c => c.VehiclePersonnelId == vehiclePersonnelId);
        }
    }
}
