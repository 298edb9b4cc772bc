using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.AdhocPopulationRegisterQueryAgg
{
    public class AdhocPopulationRegisterQuery : Entity
    {
        public Guid? BranchId { get; set; }
        public Guid? AlternateChannelActivationRequestId { get; set; }
        public byte Origin { get; set; }
        public byte IdentityType { get; set; }
        public string IdentityNumber { get; set; }
        public string IdentitySerialNumber { get; set; }
        public string Remarks { get; set; }
        public int Status { get; set; }
        public string IDNumber { get; set; }
        public string SerialNumber { get; set; }
        public string Gender { get; set; }
        public string FirstName { get; set; }
        public string OtherName { get; set; }
        public string Surname { get; set; }
        public string Pin { get; set; }
        public string Citizenship { get; set; }
        public string Family { get; set; }
        public string Clan { get; set; }
        public string EthnicGroup { get; set; }
        public string Occupation { get; set; }
        public string PlaceOfBirth { get; set; }
        public string PlaceOfDeath { get; set; }
        public string PlaceOfLive { get; set; }
        public string RegOffice { get; set; }
    }
}
