/*
 * Builds a new AuditTrail record from caller-supplied event, payload, user and machine details in
 * one static call with no shared state. The instance gets its identity first, then each argument
 * is copied onto the matching property, and the object is returned without being stored anywhere.
 */
using Domain.MainBoundedContext.Aggregates.AuditTrailAgg;
using System;

namespace Domain.MainBoundedContext.Aggregates.AuditTrailAgg
{
    public static class AuditTrailFactory
    {
        public static AuditTrail CreateAuditTrail(String eventType, String activity, String xmlPayload, Guid? customerId, String applicationUserDesignation, String ApplicationDomainName, String ApplicationUserName, String EnvironmentUserName, String EnvironmentMachineName, String EnvironmentDomainName, String EnvironmentOSVersion, String EnvironmentMACAddress, String EnvironmentMotherboardSerialNumber, String EnvironmentProcessorId, String EnvironmentIPAddress, String CreatedBy, DateTime CreatedDate)
        {
            var auditTrail = new AuditTrail();
            // Identity is generated once per new instance, before any field is filled in.
            auditTrail.GenerateNewIdentity();
            auditTrail.EventType = eventType;
            auditTrail.Activity = activity;
            auditTrail.XmlPayload = xmlPayload;
            // An empty Guid is treated the same as a missing one, so Guid.Empty never reaches
            // CustomerId; for example, customerId = Guid.Empty stores null, while any other value
            // is kept as given.
            auditTrail.CustomerId = customerId == null || customerId == Guid.Empty ? null : customerId;
            auditTrail.ApplicationUserDesignation = applicationUserDesignation;
            auditTrail.ApplicationDomainName = ApplicationDomainName;
            auditTrail.ApplicationUserName = ApplicationUserName;
            auditTrail.EnvironmentUserName = EnvironmentUserName;
            auditTrail.EnvironmentMachineName = EnvironmentMachineName;
            auditTrail.EnvironmentDomainName = EnvironmentDomainName;
            auditTrail.EnvironmentOSVersion = EnvironmentOSVersion;
            auditTrail.EnvironmentMACAddress = EnvironmentMACAddress;
            auditTrail.EnvironmentMotherboardSerialNumber = EnvironmentMotherboardSerialNumber;
            auditTrail.EnvironmentProcessorId = EnvironmentProcessorId;
            auditTrail.EnvironmentIPAddress = EnvironmentIPAddress;

            // Author and creation time come from the caller rather than the clock, so the stored
            // time is exactly what the caller passes.
            auditTrail.CreatedBy = CreatedBy;
            auditTrail.CreatedDate = CreatedDate;

            return auditTrail;
        }
    }
}
