/*
 * Fifteen selectors numbered 0 to 14 in declaration order, from ApplicationUserName to TotalValue;
 * inserting or reordering members changes the later numbers.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum JournalFilter
    {
        ApplicationUserName,
        Branch,
        EnvironmentDomainName,
        EnvironmentIPAddress,
        EnvironmentMACAddress,
        EnvironmentMachineName,
        EnvironmentMotherboardSerialNumber,
        EnvironmentOSVersion,
        EnvironmentProcessorId,
        EnvironmentUserName,
        PostingPeriod,
        PrimaryDescription,
        Reference,
        SecondaryDescription,
        TotalValue
    }
}
