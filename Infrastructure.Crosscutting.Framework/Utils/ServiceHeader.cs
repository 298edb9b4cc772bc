namespace Infrastructure.Crosscutting.Framework.Utils
{
    /// <summary>
    /// The caller's user and machine details, copied by the factories into each record's audit
    /// columns.
    /// </summary>
    public class ServiceHeader
    {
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
