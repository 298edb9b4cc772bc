using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.Aggregates.AuditTrailAgg
{
    /// <summary>
    /// An audit record of a user activity: event type, activity text, an XML payload, the user's
    /// designation and the machine it came from. It may name a customer.
    /// </summary>
    public class AuditTrail : Entity
    {
        public string EventType { get; set; }
        public string Activity { get; set; }
        public string XmlPayload { get; set; }
        /// <summary>
        /// Null means no customer; the factory stores Guid.Empty as null.
        /// </summary>
        public Guid? CustomerId { get; set; }
        public string ApplicationUserDesignation { get; set; }
        public string ApplicationDomainName { get; set; }
        public string ApplicationUserName { get; set; }
        public string EnvironmentUserName { get; set; }
        public string EnvironmentMachineName { get; set; }
        public string EnvironmentDomainName { get; set; }
        public string EnvironmentOSVersion { get; set; }
        public string EnvironmentMACAddress { get; set; }
        public string EnvironmentMotherboardSerialNumber { get; set; }
        public string EnvironmentProcessorId { get; set; }
        public string EnvironmentIPAddress { get; set; }
    }
}
