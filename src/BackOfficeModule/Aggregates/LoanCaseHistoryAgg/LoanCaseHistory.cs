using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseHistoryAgg
{
    /// <summary>
    /// One event in a loan case's history, with an optional amount and remarks, stamped with the
    /// user and machine that recorded it.
    /// </summary>
    public class LoanCaseHistory : Entity
    {
        public Guid LoanCaseId { get; set; }
        public string Description { get; set; }
        public decimal? Amount { get; set; }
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
