/*
 * Builds a new enrollment request from the caller's registration data in one call. It gives the
 * entity a fresh identity and normalizes each optional reference id so that Guid.Empty is stored
 * as no reference. It copies the remaining arguments as given and stamps the creation time from
 * the local clock. Nothing is validated here, so checks on required fields or KYC rules must
 * happen elsewhere.
 */
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EnrollmentRequestAgg
{
    public static class EnrollmentRequestFactory
    {
        public static EnrollmentRequest CreateEnrollmentRequest(Guid? employerId, Guid? dutyStationId, Guid? administrativeDivisionId, Guid? employmentSectorId,
            Guid? relationshipManagerId, Guid? membershipClassId, Guid? electoralZoneId, string personalFileNumber,  string personalIdentificationNumber,
            string payrollNumbers, ValueObjects.Individual individual, ValueObjects.NonIndividual nonIndividual, ValueObjects.Address address,
            decimal monthlyContribution, DateTime? enrollmentDate, string recruitedBy, string remarks,bool bypassIprsKYCValidation,bool bypassMpesaKYCValidation,string transId,
            ValueObjects.PopulationRegisterPayload populationRegisterPayload,
            ValueObjects.ConsumerToBusinessPayload consumerToBusinessPayload)
        {
            var enrollmentRequest = new EnrollmentRequest();
            enrollmentRequest.GenerateNewIdentity();
            // Each optional id goes through the same test. A null or Guid.Empty argument becomes
            // null, and any other Guid is kept. For example, passing Guid.Empty for employerId
            // leaves EmployerId null rather than pointing at an all-zero id.
            enrollmentRequest.EmployerId = employerId.HasValue && employerId != Guid.Empty ? employerId : null;
            enrollmentRequest.DutyStationId = dutyStationId.HasValue && dutyStationId != Guid.Empty ? dutyStationId : null;
            enrollmentRequest.AdministrativeDivisionId = administrativeDivisionId.HasValue && administrativeDivisionId != Guid.Empty ? administrativeDivisionId : null;
            enrollmentRequest.EmploymentSectorId = employmentSectorId.HasValue && employmentSectorId != Guid.Empty ? employmentSectorId : null;
            enrollmentRequest.RelationshipManagerId = relationshipManagerId.HasValue && relationshipManagerId != Guid.Empty ? relationshipManagerId : null;
            enrollmentRequest.MembershipClassId = membershipClassId.HasValue && membershipClassId != Guid.Empty ? membershipClassId : null;
            enrollmentRequest.ElectoralZoneId = electoralZoneId.HasValue && electoralZoneId != Guid.Empty ? electoralZoneId : null;
            // String arguments are stored untrimmed and may be null. The factory applies no format
            // or length check.
            enrollmentRequest.PersonalIdentificationNumber = personalIdentificationNumber;
            enrollmentRequest.PersonalFileNumber = personalFileNumber;
            enrollmentRequest.PayrollNumbers = payrollNumbers;
            // Individual and NonIndividual are both assigned as passed. The factory does not
            // require exactly one of them to be set.
            enrollmentRequest.Individual = individual;
            enrollmentRequest.NonIndividual = nonIndividual;
            enrollmentRequest.Address = address;
            enrollmentRequest.MonthlyContribution = monthlyContribution;
            // EnrollmentDate may stay null, unlike CreatedDate, which is always filled in below.
            enrollmentRequest.EnrollmentDate = enrollmentDate;
            enrollmentRequest.RecruitedBy = recruitedBy;
            enrollmentRequest.Remarks = remarks;
            enrollmentRequest.TransID = transId;
            // The two bypass flags and both payloads are copied verbatim. The factory never
            // inspects them.
            enrollmentRequest.BypassIprsKYCValidation = bypassIprsKYCValidation;
            enrollmentRequest.BypassMpesaKYCValidation = bypassMpesaKYCValidation;
            enrollmentRequest.PopulationRegisterPayload = populationRegisterPayload;
            enrollmentRequest.ConsumerToBusinessPayload = consumerToBusinessPayload;

            // CreatedDate uses local time, and it is the column the date-range search in
            // EnrollmentRequestSpecifications filters on.
            enrollmentRequest.CreatedDate = DateTime.Now;

            return enrollmentRequest;
        }
    }
}
