/*
 * Holds one enrollment request as a plain data entity and supplies a comparer that decides when
 * two requests describe the same party. The entity keeps each related record as a nullable Guid
 * key beside a navigation with a private setter. It also carries personal or organisation details,
 * an address, four images, two payloads, and audit and authorization fields. The comparer treats
 * two requests as equal when they share an Id or, failing that, the same identity card number or
 * registration number, ignoring case.
 */
using System;
using System.Collections.Generic;
using Infrastructure.Crosscutting.Framework.Utils;
using Domain.MainBoundedContext.RegistryModule.Aggregates.AdministrativeDivisionAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.DutyStationAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.ElectoralZoneAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.EmployerAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.EmploymentSectorAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.MembershipClassAgg;
using Domain.MainBoundedContext.MessagingModule.Aggregates.RelationshipManagerAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EnrollmentRequestAgg
{
    /// <summary>
    /// <see cref="EnrollmentRequest"/> aggregate root
    /// From DDD perspective, it's just a aggregate root, so it should not contain any domain logic
    /// Please add any domain logic to <see cref="EnrollmentRequest"/> 
    /// </summary>
    public class EnrollmentRequest : Entity
    {
        #region Constructor

        /// <summary>
        /// Sets nothing, and unlike the factories in this module it does not call
        /// GenerateNewIdentity, so every nullable key starts null and every flag starts false.
        /// </summary>
        public EnrollmentRequest()
        {
            
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Each related record below is reached through a nullable key and a navigation whose
        /// setter is private, so outside code links or unlinks a record only by setting the key; a
        /// null key means no link.
        /// </summary>
        public Guid? DutyStationId { get; set; }
        public virtual DutyStation DutyStation { get; private set; }
        public Guid? EmployerId { get; set; }
        public virtual Employer Employer { get; private set; }
        public Guid? AdministrativeDivisionId { get; set; }
        public virtual AdministrativeDivision AdministrativeDivision { get; private set; }
        public Guid? EmploymentSectorId { get; set; }
        public virtual EmploymentSector EmploymentSector { get; private set; }
        public Guid? RelationshipManagerId { get; set; }
        public virtual RelationshipManager RelationshipManager { get; private set; }
        public Guid? MembershipClassId { get; set; }
        public virtual MembershipClass MembershipClass { get; private set; }
        public Guid? ElectoralZoneId { get; set; }
        public virtual ElectoralZone ElectoralZone { get; private set; }
        public int SerialNumber { get; set; }
        public byte Origin { get; set; }
        public string OriginIdentifier { get; set; }
        public string PersonalFileNumber { get; set; }
        public string PersonalIdentificationNumber { get; set; }
        public string PayrollNumbers { get; set; }
        /// <summary>
        /// The comparer reads Individual.IdentityCardNumber and NonIndividual.RegistrationNumber to
        /// match requests whose Ids differ.
        /// </summary>
        public virtual Individual Individual { get; set; }
        public virtual NonIndividual NonIndividual { get; set; }
        public virtual Address Address { get; set; }
        public decimal MonthlyContribution { get; set; }
        public DateTime? EnrollmentDate { get; set; }
        public string RecruitedBy { get; set; }
        public string Remarks { get; set; }
        public byte Status { get; set; }
        public string TransID { get; set; }
        public bool BypassIprsKYCValidation { get; set; }
        public bool BypassMpesaKYCValidation { get; set; }
        public string AuditedBy { get; set; }
        public string AuditRemarks { get; set; }
        /// <summary>
        /// Audit and authorization each keep who, remarks and a nullable date, so either stage can
        /// be absent on a request.
        /// </summary>
        public DateTime? AuditedDate { get; set; }
        public string AuthorizedBy { get; set; }
        public string AuthorizationRemarks { get; set; }
        public DateTime? AuthorizedDate { get; set; }
        /// <summary>
        /// These four keys pair with the Image navigations below, which, unlike the references
        /// above, have public setters.
        /// </summary>
        public Guid? PassportImageId { get; set; }
        public Guid? SignatureImageId { get; set; }
        public Guid? IdentityCardFrontSideImageId { get; set; }
        public Guid? IdentityCardBackSideImageId { get; set; }
        public virtual Image Passport { get; set; }
        public virtual Image Signature { get; set; }
        public virtual Image IdentityCardFrontSide { get; set; }
        public virtual Image IdentityCardBackSide { get; set; }
        public virtual PopulationRegisterPayload PopulationRegisterPayload { get; set; }
        public virtual ConsumerToBusinessPayload ConsumerToBusinessPayload { get; set; }

        #endregion Properties
    }

    public class EnrollmentRequestEqualityComparer : EqualityComparer<EnrollmentRequest>
    {
        /// <summary>
        /// The checks run in order and the first decisive one wins: both null is equal, one null is
        /// not, the same Id is equal, then identity card numbers are compared, then registration
        /// numbers.
        /// </summary>
        public override bool Equals(EnrollmentRequest x, EnrollmentRequest y)
        {
            if (x == null && y == null)
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }

            if (x.Id == y.Id)
            {
                return true;
            }

            bool result = false;

            // Card numbers are compared only when both are non-blank; otherwise registration
            // numbers are tried, and if neither pair is filled on both sides the result stays
            // false. Example: with different Ids, cards "a1" and "A1" give true through
            // OrdinalIgnoreCase; a card "a1" against a blank card, with registration "R9" on both,
            // also gives true.
            if (!string.IsNullOrWhiteSpace(x.Individual.IdentityCardNumber) && !string.IsNullOrWhiteSpace(y.Individual.IdentityCardNumber))
            {
                result = x.Individual.IdentityCardNumber.Equals(y.Individual.IdentityCardNumber, StringComparison.OrdinalIgnoreCase);
            }
            else if (!string.IsNullOrWhiteSpace(x.NonIndividual.RegistrationNumber) && !string.IsNullOrWhiteSpace(y.NonIndividual.RegistrationNumber))
            {
                result = x.NonIndividual.RegistrationNumber.Equals(y.NonIndividual.RegistrationNumber, StringComparison.OrdinalIgnoreCase);
            }

            return result;
        }

        public override int GetHashCode(EnrollmentRequest obj)
        {
            // Requests equal by Id, card number or registration number may differ in every other
            // field, so only a constant hash keeps equal requests in the same bucket.
            return unchecked(29 * 31);
        }
    }
}
