/*
 * Creates a LoanRequestHistory entry with a fresh identity and the loan request id, description,
 * optional amount and remarks as passed. It copies the nine audit fields from the caller's
 * ServiceHeader and stamps the current local time as CreatedDate.
 */
using Infrastructure.Crosscutting.Framework.Utils;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRequestHistoryAgg
{
    public static class LoanRequestHistoryFactory
    {
        public static LoanRequestHistory CreateLoanRequestHistory(Guid loanRequestId, string description, Nullable<decimal> amount, string remarks,
            ServiceHeader serviceHeader)
        {
            var newLoanRequestHistory = new LoanRequestHistory();

            newLoanRequestHistory.GenerateNewIdentity();

            // Status is not set here and stays 0 until the caller changes it; none of the passed
            // values is validated.
            newLoanRequestHistory.LoanRequestId = loanRequestId;
            newLoanRequestHistory.Description = description;
            newLoanRequestHistory.Amount = amount;
            newLoanRequestHistory.Remarks = remarks;

            // serviceHeader must not be null; otherwise the first read here throws a
            // NullReferenceException and the partly filled entry is never returned.
            newLoanRequestHistory.ApplicationUserName = serviceHeader.ApplicationUserName;
            newLoanRequestHistory.EnvironmentUserName = serviceHeader.EnvironmentUserName;
            newLoanRequestHistory.EnvironmentMachineName = serviceHeader.EnvironmentMachineName;
            newLoanRequestHistory.EnvironmentDomainName = serviceHeader.EnvironmentDomainName;
            newLoanRequestHistory.EnvironmentOSVersion = serviceHeader.EnvironmentOSVersion;
            newLoanRequestHistory.EnvironmentMACAddress = serviceHeader.EnvironmentMACAddress;
            newLoanRequestHistory.EnvironmentMotherboardSerialNumber = serviceHeader.EnvironmentMotherboardSerialNumber;
            newLoanRequestHistory.EnvironmentProcessorId = serviceHeader.EnvironmentProcessorId;
            newLoanRequestHistory.EnvironmentIPAddress = serviceHeader.EnvironmentIPAddress;

            // DateTime.Now gives local machine time, not UTC.
            newLoanRequestHistory.CreatedDate = DateTime.Now;

            return newLoanRequestHistory;
        }
    }
}
