/*
 * Defines a claim held against an insurance client, recording event and hospital dates, review
 * status, risk flags and payout amounts, plus a static factory that builds one. The factory fills
 * a new claim through the parameterless constructor, copies every argument onto it, stamps
 * CreatedDate with the local time and calls GenerateNewIdentity before returning it. The client
 * navigation property has a private setter, so outside code links a claim to its client by
 * InsuranceClientId.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceClientAgg;

namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceClaimAgg
{
    public class InsuranceClaim : Entity
    {
        public Guid InsuranceClientId { get; set; }
        /// <summary>
        /// Neither the factory nor any other shown code sets this, so a newly created claim has
        /// only the foreign key filled in.
        /// </summary>
        public virtual InsuranceClient InsuranceClient { get; private set; }
         public string ThirdPartyReference { get; set; }
        /// <summary>
        /// A Byte holds only the values 0 through 255.
        /// </summary>
        public Byte ClaimBenefitType { get; set; }
        public string RelationToMainMember { get; set; }
         public DateTime? DeathDate { get; set; }
     public DateTime? EventDate { get; set; }
         public DateTime? StartDate { get; set; }
         public DateTime? EndDate { get; set; }
         public DateTime? HospitalAdmissionDate { get; set; }
         public DateTime? HospitalDischargeDate { get; set; }
        public string Status { get; set; }
        public string Feedback { get; set; }
        public bool Open { get; set; }
        public string EditorGuid { get; set; }
        public string EditorFullName { get; set; }
        public bool CustomerIsHighRisk { get; set; }
         public DateTime? ReceivedTime { get; set; }
        public bool UssdInitiated { get; set; }
        public bool HighRisk { get; set; }
        public bool BirthCertificateValid { get; set; }
        /// <summary>
        /// Three separate payout amounts; no shown code totals them or limits their sign or range.
        /// </summary>
        public decimal UpsellPayOutInCents { get; set; }
        public decimal LoyaltyPayOutInCents { get; set; }
        public decimal PayOutInCents { get; set; }
        public bool IsThirdPartyNotified { get; set; }
        public string ThirdPartyResponse { get; set; }
        /// <summary>
        /// The factory relies on this empty constructor for its object initializer.
        /// </summary>
        public InsuranceClaim( )
        { }
    }
    /// <summary>
    /// Keeps creation in one place so every claim built here gets a creation time and a generated
    /// identity.
    /// </summary>
    public static class InsuranceClaimFactory
    {
        /// <summary>
        /// No argument is validated; null strings and null dates are stored unchanged, and each
        /// argument maps to the property of the same name.
        /// </summary>
        public static InsuranceClaim CreateInsuranceClaim(
    Guid insuranceClientId,
    string thirdPartyReference,
    Byte claimBenefitType,
    string relationToMainMember,
    DateTime? deathDate,
    DateTime? eventDate,
    DateTime? startDate,
    DateTime? endDate,
    DateTime? hospitalAdmissionDate,
    DateTime? hospitalDischargeDate,
    string status,
    string feedback,
    bool open,
    string editorGuid,
    string editorFullName,
    bool customerIsHighRisk,
    DateTime? receivedTime,
    bool ussdInitiated,
    bool highRisk,
    bool birthCertificateValid,
    decimal upsellPayOutInCents,
    decimal loyaltyPayOutInCents,
    decimal payOutInCents,
    bool isThirdPartyNotified,
    string thirdPartyResponse
  )
        {
            // CreatedDate uses DateTime.Now, which is local machine time, not UTC.
            var instance = new InsuranceClaim
            {
                InsuranceClientId = insuranceClientId,
                ThirdPartyReference = thirdPartyReference,
                ClaimBenefitType = claimBenefitType,
                RelationToMainMember = relationToMainMember,
                DeathDate = deathDate,
                EventDate = eventDate,
                StartDate = startDate,
                EndDate = endDate,
                HospitalAdmissionDate = hospitalAdmissionDate,
                HospitalDischargeDate = hospitalDischargeDate,
                Status = status,
                Feedback = feedback,
                Open = open,
                EditorGuid = editorGuid,
                EditorFullName = editorFullName,
                CustomerIsHighRisk = customerIsHighRisk,
                ReceivedTime = receivedTime,
                UssdInitiated = ussdInitiated,
                HighRisk = highRisk,
                BirthCertificateValid = birthCertificateValid,
                UpsellPayOutInCents = upsellPayOutInCents,
                LoyaltyPayOutInCents = loyaltyPayOutInCents,
                PayOutInCents = payOutInCents,
                IsThirdPartyNotified = isThirdPartyNotified,
                ThirdPartyResponse = thirdPartyResponse,
                CreatedDate = DateTime.Now
            };

            // The identity is generated only after all properties are set, so callers always
            // receive a claim that already has one.
            instance.GenerateNewIdentity();
            return instance;
        }
    }
}
