/*
 * Fourteen selectors named after record fields, numbered implicitly 0 to 13 in declaration order;
 * inserting or reordering members shifts the number of every later member.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum AuditLogFilter
    {
        AdditionalNarration,
        ApplicationDomainName,
        ApplicationUserName,
        EnvironmentDomainName,
        EnvironmentIPAddress,
        EnvironmentMACAddress,
        EnvironmentMachineName,
        EnvironmentMotherboardSerialNumber,
        EnvironmentOSVersion,
        EnvironmentProcessorId,
        EnvironmentUserName,
        EventType,
        RecordID,
        TableName
    }
}
