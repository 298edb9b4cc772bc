using System;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementQueueAgg
{
    /// <summary>
    /// A loan case queued for disbursement against a ledger account, stamped with the user and
    /// machine that queued it. Searches go by creation date and fields of the loan case.
    /// </summary>
    public class LoanDisbursementQueue : Entity
    {
        public Guid LoanCaseId { get; set; }
        public virtual LoanCase LoanCase { get; private set; }
        /// <summary>
        /// Key of the ledger account, with no navigation here.
        /// </summary>
        public Guid ChartOfAccountId { get; set; }
        public string Description { get; set; }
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
