/*
 * Entity that ties a description and an amount to a LoanDisbursementQueue row through its id. It
 * also carries audit fields naming the user and machine that created the record.
 */
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementQueueAgg;
using Infrastructure.Crosscutting.Framework.Utils;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementScheduleAgg
{
    public class LoanDisbursementSchedule : Seedwork.Entity
    {
        public Guid LoanDisbursementQueueId { get; set; }
        /// <summary>
        /// The setter is private, so code links a schedule to its queue by setting
        /// LoanDisbursementQueueId, not this property.
        /// </summary>
        public virtual LoanDisbursementQueue LoanDisbursementQueue { get; private set; }

        public string Description { get; set; }
        public decimal Amount { get; set; }

        /// <summary>
        /// These audit fields are copied one to one from the caller's ServiceHeader by
        /// LoanDisbursementScheduleFactory when the record is created.
        /// </summary>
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
