/*
 * Twelve members numbered 0 to 11 in declaration order; the example passes Activity, value 0, as
 * an int to the audit trail search specification.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum AuditTrailFilter
    {
        Activity,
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
        EventType
    }
}
