using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.AdhocPopulationRegisterQueryAgg
{
    /// <summary>
    /// An ad hoc query of the population register for one identity, optionally raised from a branch
    /// or an alternate channel activation request. The factory sets the query fields only; IDNumber
    /// to RegOffice are not set by it.
    /// </summary>
    public class AdhocPopulationRegisterQuery : Entity
    {
        /// <summary>
        /// Null means none; the factory stores Guid.Empty as null. The same holds for
        /// AlternateChannelActivationRequestId.
        /// </summary>
        public Guid? BranchId { get; set; }
        public Guid? AlternateChannelActivationRequestId { get; set; }
        public byte Origin { get; set; }
        public byte IdentityType { get; set; }
        public string IdentityNumber { get; set; }
        public string IdentitySerialNumber { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// The third-party search compares it with PopulationRegisterQueryUploadStatus.Successful,
        /// the full-text search with the int given. The factory leaves it at 0, which that enum
        /// does not name.
        /// </summary>
        public int Status { get; set; }
        /// <summary>
        /// IDNumber and SerialNumber are columns apart from IdentityNumber and
        /// IdentitySerialNumber, and the searches have a separate filter for each.
        /// </summary>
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
