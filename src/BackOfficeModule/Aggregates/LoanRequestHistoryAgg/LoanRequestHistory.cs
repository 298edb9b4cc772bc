/*
 * Entity recording one entry in a loan request's history: a status byte, description, optional
 * amount and remarks. It also carries audit fields naming the user and machine that wrote the
 * entry.
 */
using System;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRequestAgg;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRequestHistoryAgg
{
    public class LoanRequestHistory : Seedwork.Entity
    {
        public Guid LoanRequestId { get; set; }
        public virtual LoanRequest LoanRequest { get; private set; }

        /// <summary>
        /// The factory does not set Status, so the entries it creates keep 0 unless the caller
        /// assigns a value.
        /// </summary>
        public byte Status { get; set; }
        public string Description { get; set; }        
        public Nullable<decimal> Amount { get; set; }
        public string Remarks { get; set; }

        /// <summary>
        /// These audit fields are copied one to one from the caller's ServiceHeader by
        /// LoanRequestHistoryFactory.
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
