/*
 * Builds a new LoanDisbursementSchedule ready to be stored. It gives the entity a fresh identity,
 * sets the queue id, description and amount as passed, copies the nine user and environment fields
 * from the caller's ServiceHeader, and stamps the creation time.
 */
using Infrastructure.Crosscutting.Framework.Utils;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementScheduleAgg
{
    public static class LoanDisbursementScheduleFactory
    {
        public static LoanDisbursementSchedule CreateLoanDisbursementSchedule(Guid loanDisbursementQueueId, string description, decimal amount,
            ServiceHeader serviceHeader)
        {
            var newLoanDisbursementSchedule = new LoanDisbursementSchedule();

            newLoanDisbursementSchedule.GenerateNewIdentity();

            // None of these values is checked: an empty Guid, a null description or a zero or
            // negative amount is stored exactly as given.
            newLoanDisbursementSchedule.LoanDisbursementQueueId = loanDisbursementQueueId;
            newLoanDisbursementSchedule.Description = description;
            newLoanDisbursementSchedule.Amount = amount;

            // serviceHeader must not be null; the first member read here would throw a
            // NullReferenceException and no schedule would be returned.
            newLoanDisbursementSchedule.ApplicationUserName = serviceHeader.ApplicationUserName;
            newLoanDisbursementSchedule.EnvironmentUserName = serviceHeader.EnvironmentUserName;
            newLoanDisbursementSchedule.EnvironmentMachineName = serviceHeader.EnvironmentMachineName;
            newLoanDisbursementSchedule.EnvironmentDomainName = serviceHeader.EnvironmentDomainName;
            newLoanDisbursementSchedule.EnvironmentOSVersion = serviceHeader.EnvironmentOSVersion;
            newLoanDisbursementSchedule.EnvironmentMACAddress = serviceHeader.EnvironmentMACAddress;
            newLoanDisbursementSchedule.EnvironmentMotherboardSerialNumber = serviceHeader.EnvironmentMotherboardSerialNumber;
            newLoanDisbursementSchedule.EnvironmentProcessorId = serviceHeader.EnvironmentProcessorId;
            newLoanDisbursementSchedule.EnvironmentIPAddress = serviceHeader.EnvironmentIPAddress;

            // DateTime.Now is local machine time, not UTC.
            newLoanDisbursementSchedule.CreatedDate = DateTime.Now;

            return newLoanDisbursementSchedule;
        }
    }
}
