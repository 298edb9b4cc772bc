/*
 * Builds a new history entry for one loan case, with an identity from GenerateNewIdentity, the
 * given description, amount and remarks, the user and machine details copied from the
 * ServiceHeader, and the local creation time.
 */
#region

using System;
using Infrastructure.Crosscutting.Framework.Utils;

#endregion

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseHistoryAgg
{
    public static class LoanCaseHistoryFactory
    {
        public static LoanCaseHistory CreateLoanCaseHistory(Guid loanCaseId, string description, decimal? amount, string remarks,
            ServiceHeader serviceHeader)
        {
            var loanCaseHistory = new LoanCaseHistory();

            // The id always comes from GenerateNewIdentity and never from the caller.
            loanCaseHistory.GenerateNewIdentity();
            loanCaseHistory.LoanCaseId = loanCaseId;
            loanCaseHistory.Description = description;
            // A null amount is stored as null, meaning the entry carries no figure.
            loanCaseHistory.Amount = amount;
            loanCaseHistory.Remarks = remarks;
            // serviceHeader has no null check, so a null header throws NullReferenceException
            // here.
            loanCaseHistory.ApplicationUserName = serviceHeader.ApplicationUserName;
            loanCaseHistory.EnvironmentUserName = serviceHeader.EnvironmentUserName;
            loanCaseHistory.EnvironmentMachineName = serviceHeader.EnvironmentMachineName;
            loanCaseHistory.EnvironmentDomainName = serviceHeader.EnvironmentDomainName;
            loanCaseHistory.EnvironmentOSVersion = serviceHeader.EnvironmentOSVersion;
            loanCaseHistory.EnvironmentMACAddress = serviceHeader.EnvironmentMACAddress;
            loanCaseHistory.EnvironmentMotherboardSerialNumber = serviceHeader.EnvironmentMotherboardSerialNumber;
            loanCaseHistory.EnvironmentProcessorId = serviceHeader.EnvironmentProcessorId;
            loanCaseHistory.EnvironmentIPAddress = serviceHeader.EnvironmentIPAddress;
            // DateTime.Now is local server time, not UTC.
            loanCaseHistory.CreatedDate = DateTime.Now;

            return loanCaseHistory;
        }
    }
}
