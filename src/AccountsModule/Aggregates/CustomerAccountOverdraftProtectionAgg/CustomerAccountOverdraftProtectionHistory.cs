using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountOverdraftProtectionAgg
{
    /// <summary>
    /// An audit record for a customer account overdraft protection: the overdraft limit and
    /// remarks, with the user and machine details copied from the caller's ServiceHeader.
    /// </summary>
    public class CustomerAccountOverdraftProtectionHistory : Entity
    {
        public Guid CustomerAccountOverdraftProtectionId { get; set; }
        public decimal OverdraftLimit { get; set; }
        public string Remarks { get; set; }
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
