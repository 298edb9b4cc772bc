/*
 * Builds a new overdraft protection history record that stores an overdraft limit and remarks
 * against a parent overdraft protection id. It stamps the record with the caller's user and
 * machine details from the service header, plus a creation time. The returned object is not saved
 * here, so the caller has to persist it.
 */
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountOverdraftProtectionAgg
{
    public class CustomerAccountOverdraftProtectionHistoryFactory
    {
        #region --Methods (1)--

        /// <summary>
        /// The limit and remarks are stored exactly as passed, with no checks, so a negative limit
        /// or null remarks end up in the record unchanged.
        /// </summary>
        public static CustomerAccountOverdraftProtectionHistory CreateCustomerAccountOverdraftProtectionHistory(System.Guid customerAccountOverdraftProtectionId, decimal overdraftLimit, string remarks, ServiceHeader serviceHeader)
        {
            CustomerAccountOverdraftProtectionHistory customerAccountOverdraftProtectionHistory = new CustomerAccountOverdraftProtectionHistory();

            // The record gets its own identity here, apart from the parent id it is linked to
            // below.
            customerAccountOverdraftProtectionHistory.GenerateNewIdentity();

            customerAccountOverdraftProtectionHistory.CustomerAccountOverdraftProtectionId = customerAccountOverdraftProtectionId;
            customerAccountOverdraftProtectionHistory.OverdraftLimit = overdraftLimit;
            customerAccountOverdraftProtectionHistory.Remarks = remarks;

            // The header is read without a null check, so a null serviceHeader throws a
            // NullReferenceException at this line.
            customerAccountOverdraftProtectionHistory.ApplicationUserName = serviceHeader.ApplicationUserName;
            customerAccountOverdraftProtectionHistory.EnvironmentUserName = serviceHeader.EnvironmentUserName;
            customerAccountOverdraftProtectionHistory.EnvironmentMachineName = serviceHeader.EnvironmentMachineName;
            customerAccountOverdraftProtectionHistory.EnvironmentDomainName = serviceHeader.EnvironmentDomainName;
            customerAccountOverdraftProtectionHistory.EnvironmentOSVersion = serviceHeader.EnvironmentOSVersion;
            customerAccountOverdraftProtectionHistory.EnvironmentMACAddress = serviceHeader.EnvironmentMACAddress;
            customerAccountOverdraftProtectionHistory.EnvironmentMotherboardSerialNumber = serviceHeader.EnvironmentMotherboardSerialNumber;
            customerAccountOverdraftProtectionHistory.EnvironmentProcessorId = serviceHeader.EnvironmentProcessorId;
            customerAccountOverdraftProtectionHistory.EnvironmentIPAddress = serviceHeader.EnvironmentIPAddress;
            // The timestamp is the server's local clock time from DateTime.Now, not UTC, and
            // callers cannot supply it.
            customerAccountOverdraftProtectionHistory.CreatedDate = System.DateTime.Now;

            return customerAccountOverdraftProtectionHistory;
        }

        #endregion
    }
}
