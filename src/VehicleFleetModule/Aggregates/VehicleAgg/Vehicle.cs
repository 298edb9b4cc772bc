/*
 * Turns a search string and a numeric filter selector into a composable query specification over
 * vehicles, and defines the vehicle entity with its lock flag. VehicleFullText starts from
 * DefaultSpec and adds at most one predicate, chosen by the filter. The predicate matches either a
 * customer field, reached through the vehicle's Customer navigation, or a field on the vehicle
 * itself. Most predicates use SqlFunctions.PatIndex, so they only work where the expression is
 * translated to SQL by Entity Framework, not evaluated in memory. Vehicle holds its customer and
 * route links by identifier plus navigation property. Its lock state can be changed only through
 * Lock and UnLock.
 */
using System;
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.Seedwork;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleRouteAgg;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.VehicleAgg
{
    /// <summary>
    /// Static factory for vehicle query specifications that callers pass to a repository and
    /// combine with others.
    /// </summary>
    public static class VehicleSpecifications
    {
        /// <summary>
        /// Base specification that VehicleFullText narrows; returned unchanged when there is
        /// nothing to filter on.
        /// </summary>
        public static Specification<Vehicle> DefaultSpec()
        {
            return new TrueSpecification<Vehicle>();
        }

        /// <summary>
        /// vehicleFilter is a raw integer cast to VehicleFilter. A value with no matching enum
        /// member falls to the default branch, so no predicate is added. The text is captured by
        /// every lambda below, so the sanitized value is the one sent to the query.
        /// </summary>
        public static Specification<Vehicle> VehicleFullText(string text, int vehicleFilter)
        {
            // Each case joins its predicate onto this default with &=, so the result is a single
            // condition, never a chain of filters.
            Specification<Vehicle> spec = DefaultSpec();

            // Null, empty or whitespace-only text skips filtering entirely, so the default spec is
            // returned whatever filter was chosen.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The text is replaced before any case runs, so every PatIndex pattern and every
                // numeric parse below sees the sanitized form, not the caller's raw input.
                text = text.SanitizePatIndexInput();

                // PatIndex returns the 1-based position of the pattern in the column, or 0 when it
                // is not found. So each "> 0" test keeps only vehicles whose chosen field contains
                // a match.
                switch ((VehicleFilter) vehicleFilter)
                {
                    // Numeric search first: when the punctuation-stripped, number-extracted text
                    // parses as an int, the match is an exact equality on MemberNumber.
                    case VehicleFilter.MemberNumber:
                        int memberNumber = 0;
                        // int.TryParse fails on an empty result or on a value beyond Int32 range,
                        // for example eleven digits. In that case the unsanitized-for-numbers text
                        // is pattern-matched against Reference2 instead.
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out memberNumber)) spec &= new DirectSpecification<Vehicle>(x => x.Customer.MemberNumber == memberNumber);
                        else spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;
                    // Same two-step rule as the member-number case, but an exact AccountNumber
                    // match with a fallback pattern search on Reference1.
                    case VehicleFilter.AccountNumber:
                        int accountNumber = 0;
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out accountNumber)) spec &= new DirectSpecification<Vehicle>(x => x.Customer.AccountNumber == accountNumber);
                        else spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;
                    // From here each case is a plain pattern search on one field, with no numeric
                    // attempt.
                    case VehicleFilter.PersonalIdentificationNumber:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    // The FirstName, LastName, IdentityCardNumber and HudumaNumber cases reach
                    // through Customer.Individual. The Description and RegistrationNumber cases
                    // reach through Customer.NonIndividual.
                    case VehicleFilter.FirstName:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.FirstName) > 0);
                        break;
                    case VehicleFilter.LastName:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.LastName) > 0);
                        break;
                    case VehicleFilter.IdentityCardNumber:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case VehicleFilter.Description:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.Description) > 0);
                        break;
                    case VehicleFilter.RegistrationNumber:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    // The address cases all go through Customer.Address, one column per filter
                    // value.
                    case VehicleFilter.AddressLine1:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine1) > 0);
                        break;
                    case VehicleFilter.AddressLine2:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine2) > 0);
                        break;
                    case VehicleFilter.Street:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Street) > 0);
                        break;
                    case VehicleFilter.PostalCode:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.Address.PostalCode) > 0);
                        break;
                    case VehicleFilter.City:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.Address.City) > 0);
                        break;
                    case VehicleFilter.Email:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Email) > 0);
                        break;
                    case VehicleFilter.LandLine:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.Address.LandLine) > 0);
                        break;
                    case VehicleFilter.MobileLine:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.Address.MobileLine) > 0);
                        break;
                    case VehicleFilter.PersonalFileNumber:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.PersonalFileNumber) > 0);
                        break;
                    case VehicleFilter.Reference1:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;
                    case VehicleFilter.Reference2:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;
                    case VehicleFilter.Reference3:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.Reference3) > 0);
                        break;
                    // The Branch, Employer, DutyStation, MembershipClass and ElectoralZone cases
                    // match the Description of the related record, not an identifier.
                    case VehicleFilter.Branch:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.Branch.Description) > 0);
                        break;
                    case VehicleFilter.HudumaNumber:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.HudumaNumber) > 0);
                        break;
                    case VehicleFilter.Employer:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.Employer.Description) > 0);
                        break;
                    case VehicleFilter.DutyStation:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.DutyStation.Description) > 0);
                        break;
                    case VehicleFilter.MembershipClass:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.MembershipClass.Description) > 0);
                        break;
                    case VehicleFilter.ElectoralZone:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.Customer.ElectoralZone.Description) > 0);
                        break;
                    // Only this case and the Nothing case search columns of the vehicle itself
                    // rather than of its customer.
                    case VehicleFilter.VehicleRegistrationNumber:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.RegistrationNumber) > 0);
                        break;
                    // The Nothing filter value still adds a predicate, a pattern search on the
                    // vehicle's FleetNumber.
                    case VehicleFilter.Nothing:
                        spec &= new DirectSpecification<Vehicle>(c => SqlFunctions.PatIndex(text, c.FleetNumber) > 0);
                        break;
                    // Reached for any cast value not listed above; spec stays as built by
                    // DefaultSpec.
                    default:
                        break;
                }
            }

            // Holds either the default alone or the default joined with exactly one predicate.
            return spec;
        }
    }

    /// <summary>
    /// Persisted vehicle record linked to one customer and one route by required Guid keys. The
    /// virtual navigation properties have private setters, so callers change a link by setting the
    /// identifier.
    /// </summary>
    public class Vehicle : Entity
    {
        /// <summary>
        /// Gets or sets the customer identifier.
        /// </summary>
        /// <value>The customer identifier.</value>
        public Guid CustomerId { get; set; }

        /// <summary>
        /// Gets the customer.
        /// </summary>
        /// <value>The customer.</value>
        public virtual Customer Customer { get; private set; }

        /// <summary>
        /// Gets or sets the vehicle route identifier.
        /// </summary>
        /// <value>The vehicle route identifier.</value>
        public Guid VehicleRouteId { get; set; }

        /// <summary>
        /// Gets the vehicle route.
        /// </summary>
        /// <value>The vehicle route.</value>
        public virtual VehicleRoute VehicleRoute { get; private set; }

        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <value>The serial number.</value>
        public int SerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the registration number.
        /// </summary>
        /// <value>The registration number.</value>
        public string RegistrationNumber { get; set; }

        /// <summary>
        /// Gets or sets the fleet number.
        /// </summary>
        /// <value>The fleet number.</value>
        public string FleetNumber { get; set; }

        /// <summary>
        /// Gets or sets the document reference number.
        /// </summary>
        /// <value>The document reference number.</value>
        public string DocumentReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the remarks.
        /// </summary>
        /// <value>The remarks.</value>
        public string Remarks { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is locked.
        /// </summary>
        /// <value><c>true</c> if this instance is locked; otherwise, <c>false</c>.</value>
        public bool IsLocked { get; private set; }


        /// <summary>
        ///   Locks this instance.
        /// </summary>
        public void Lock()
        {
            // The guard makes Lock idempotent: calling it on an already locked vehicle changes
            // nothing.
            if (!IsLocked) IsLocked = true;
        }

        /// <summary>
        ///   Unlocks this instance.
        /// </summary>
        public void UnLock()
        {
            // Mirror of Lock; calling UnLock on an unlocked vehicle leaves IsLocked false and has
            // no other effect.
            if (IsLocked) IsLocked = false;
        }
    }
}
