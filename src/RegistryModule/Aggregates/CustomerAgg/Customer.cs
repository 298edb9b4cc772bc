using System;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.DutyStationAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.ElectoralZoneAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.EmployerAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.MembershipClassAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg
{
    /// <summary>
    /// A customer of the society: its numbers and references, personal (Individual) and company
    /// (NonIndividual) details, address, and optional links to branch, employer, duty station,
    /// membership class and electoral zone.
    /// </summary>
    public class Customer : Entity
    {
        public int MemberNumber { get; set; }
        /// <summary>
        /// Member searches whose text does not parse as a number match this as a pattern instead of
        /// MemberNumber.
        /// </summary>
        public string Reference2 { get; set; }
        public int AccountNumber { get; set; }
        /// <summary>
        /// Account searches whose text does not parse as a number match this as a pattern instead
        /// of AccountNumber.
        /// </summary>
        public string Reference1 { get; set; }
        public string PersonalIdentificationNumber { get; set; }
        /// <summary>
        /// Name and identity card searches read Individual; company name and registration number
        /// searches read NonIndividual. A customer without the one read does not match.
        /// </summary>
        public virtual Individual Individual { get; set; }
        public virtual NonIndividual NonIndividual { get; set; }
        public virtual Address Address { get; set; }
        public string PersonalFileNumber { get; set; }
        public string Reference3 { get; set; }
        /// <summary>
        /// This and the employer, duty station, membership class and electoral zone keys are
        /// optional; null means none.
        /// </summary>
        public Guid? BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        public Guid? EmployerId { get; set; }
        public virtual Employer Employer { get; private set; }
        public Guid? DutyStationId { get; set; }
        public virtual DutyStation DutyStation { get; private set; }
        public Guid? MembershipClassId { get; set; }
        public virtual MembershipClass MembershipClass { get; private set; }
        public Guid? ElectoralZoneId { get; set; }
        public virtual ElectoralZone ElectoralZone { get; private set; }
        public int SerialNumber { get; set; }
    }
}
