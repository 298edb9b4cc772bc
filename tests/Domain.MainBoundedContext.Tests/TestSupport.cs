using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.Tests
{
    /// <summary>
    /// Input shared by the tests: the caller's details that factories copy into audit columns.
    /// </summary>
    internal static class TestSupport
    {
        public static ServiceHeader Header()
        {
            return new ServiceHeader
            {
                ApplicationUserName = "clerk",
                EnvironmentUserName = "svc",
                EnvironmentMachineName = "teller-01",
                EnvironmentDomainName = "society",
                EnvironmentOSVersion = "os",
                EnvironmentMACAddress = "00-11-22-33-44-55",
                EnvironmentMotherboardSerialNumber = "mb-1",
                EnvironmentProcessorId = "cpu-1",
                EnvironmentIPAddress = "127.0.0.1",
            };
        }
    }
}
