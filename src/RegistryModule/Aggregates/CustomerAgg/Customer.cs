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
    public class Customer : Entity
    {
        public int MemberNumber { get; set; }
        public string Reference2 { get; set; }
        public int AccountNumber { get; set; }
        public string Reference1 { get; set; }
        public string PersonalIdentificationNumber { get; set; }
        public virtual Individual Individual { get; set; }
        public virtual NonIndividual NonIndividual { get; set; }
        public virtual Address Address { get; set; }
        public string PersonalFileNumber { get; set; }
        public string Reference3 { get; set; }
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
