/*
 * Builds a new queue entry that links a loan case to a chart of account, with an identity from
 * GenerateNewIdentity, the given description, the user and environment details copied from the
 * ServiceHeader, and the local creation time.
 */
#region

using System;
using Infrastructure.Crosscutting.Framework.Utils;

#endregion

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementQueueAgg
{
    public static class LoanDisbursementQueueFactory
    {
        /// <summary>
        /// Unlike the disbursement mode factory, chartOfAccountId is not nullable here and
        /// Guid.Empty is stored as given.
        /// </summary>
        public static LoanDisbursementQueue CreateLoanDisbursementQueue(Guid loanCaseId, Guid chartOfAccountId,
            string description, ServiceHeader serviceHeader)
        {
            var loanDisbursementQueue = new LoanDisbursementQueue();

            loanDisbursementQueue.GenerateNewIdentity();
            // No check is made that the loan case exists or is already queued.
            loanDisbursementQueue.LoanCaseId = loanCaseId;
            loanDisbursementQueue.ChartOfAccountId = chartOfAccountId;
            loanDisbursementQueue.Description = description;
            // The nine header fields are copied one by one. A null serviceHeader throws
            // NullReferenceException here, after the identity has been generated.
            loanDisbursementQueue.ApplicationUserName = serviceHeader.ApplicationUserName;
            loanDisbursementQueue.EnvironmentUserName = serviceHeader.EnvironmentUserName;
            loanDisbursementQueue.EnvironmentMachineName = serviceHeader.EnvironmentMachineName;
            loanDisbursementQueue.EnvironmentDomainName = serviceHeader.EnvironmentDomainName;
            loanDisbursementQueue.EnvironmentOSVersion = serviceHeader.EnvironmentOSVersion;
            loanDisbursementQueue.EnvironmentMACAddress = serviceHeader.EnvironmentMACAddress;
            loanDisbursementQueue.EnvironmentMotherboardSerialNumber =
                serviceHeader.EnvironmentMotherboardSerialNumber;
            loanDisbursementQueue.EnvironmentProcessorId = serviceHeader.EnvironmentProcessorId;
            loanDisbursementQueue.EnvironmentIPAddress = serviceHeader.EnvironmentIPAddress;
            // DateTime.Now is local server time, not UTC.
            loanDisbursementQueue.CreatedDate = DateTime.Now;

            return loanDisbursementQueue;
        }
    }
}
