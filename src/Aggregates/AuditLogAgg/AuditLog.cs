using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.Aggregates.AuditLogAgg
{
    /// <summary>
    /// An audit record of an event on a table row, with the application user and machine it came
    /// from. It has no factory; AuditLogSpecifications search it by date and one text field.
    /// </summary>
    public class AuditLog : Entity
    {
        public string EventType { get; set; }
        public string TableName { get; set; }
        /// <summary>
        /// Held as a string, not a Guid; AuditLogWithRecordIdDateRangeAndFullText compares it
        /// exactly.
        /// </summary>
        public string RecordID { get; set; }
        public string AdditionalNarration { get; set; }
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
