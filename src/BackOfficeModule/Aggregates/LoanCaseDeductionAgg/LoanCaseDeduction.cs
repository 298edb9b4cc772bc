using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseDeductionAgg
{
    /// <summary>
    /// An amount deducted on a loan case, with its category and tariff type, optionally against a
    /// customer account, stamped with the user and machine that recorded it.
    /// </summary>
    public class LoanCaseDeduction : Entity
    {
        public Guid LoanCaseId { get; set; }
        /// <summary>
        /// Null means no customer account; the factory stores Guid.Empty as null.
        /// </summary>
        public Guid? CustomerAccountId { get; set; }
        public byte Category { get; set; }
        public string Description { get; set; }
        public decimal Amount { get; set; }
        public byte TariffType { get; set; }
        public Guid? OriginIdentifier { get; set; }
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
