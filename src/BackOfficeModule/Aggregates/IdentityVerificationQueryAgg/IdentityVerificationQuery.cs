/*
 * Stores one identity verification request and the registry details returned for it: names,
 * gender, life dates, places, citizenship, family data, serial number and references to photo,
 * fingerprint and signature, plus error fields, API codes and raw replies.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.IdentityVerificationQueryAgg
{
    public class IdentityVerificationQuery : Entity
    {
        public byte Status { get; set; }

        public byte ReportType { get; set; }

        public byte IdentityType { get; set; }

        public string IdentityNumber { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string OtherName { get; set; }

        public string Surname { get; set; }

        public string Gender { get; set; }

        public DateTime? DateOfBirth { get; set; }

        /// <summary>
        /// DateOfBirth, DateOfDeath and DateOfIssue are nullable, so an absent date is null rather
        /// than DateTime.MinValue.
        /// </summary>
        public DateTime? DateOfDeath { get; set; }

        public DateTime? DateOfIssue { get; set; }

        public string TransactionId { get; set; }

        public string Citizenship { get; set; }

        public string Clan { get; set; }

        /// <summary>
        /// Error and ErrorMessage are strings kept apart from the HasError flag and the APICode
        /// pair below, and no code here keeps them in step.
        /// </summary>
        public string Error { get; set; }

        public string ErrorMessage { get; set; }

        public string EthnicGroup { get; set; }

        public string Family { get; set; }

        public string Occupation { get; set; }

        public string PlaceOfBirth { get; set; }

        public string PlaceOfDeath { get; set; }

        public string PlaceOfLive { get; set; }

        public string RegOffice { get; set; }

        /// <summary>
        /// SerialNumber is one of the six fields that FullText's text search looks in.
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// PhotoId, FingerprintId and SignatureId are nullable Guid references only. This class
        /// declares no navigation property for them.
        /// </summary>
        public Guid? PhotoId { get; set; }

        public Guid? FingerprintId { get; set; }

        public Guid? SignatureId { get; set; }

        public bool HasError { get; set; }

        public string APICode { get; set; }

        public string APICodeDescription { get; set; }

        public string ThirdPartyResponse { get; set; }
        
        public string ThirdPartyWalletResponse { get; set; }
    }
}
