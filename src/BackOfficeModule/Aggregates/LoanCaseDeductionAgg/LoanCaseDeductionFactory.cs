/*
 * Creates a LoanCaseDeduction for a loan case. It copies the amount, description and origin id,
 * narrows category and tariff type to bytes, and records the calling user and machine details from
 * the ServiceHeader. It then stamps a local CreatedDate and assigns a new identity.
 */
using System;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseDeductionAgg
{
    public static class LoanCaseDeductionFactory
    {
        /// <summary>
        /// Factory method for LoanCaseDeduction.
        /// </summary>
        /// <returns></returns>
        public static LoanCaseDeduction CreateLoanCaseDeduction(Guid loanCaseId, Guid? customerAccountId, int category, string description, decimal amount, int tariffType, Guid? originIdentifier, ServiceHeader serviceHeader)
        {
            var loanCaseDeduction = new LoanCaseDeduction()
            {
                LoanCaseId = loanCaseId,
                CustomerAccountId = customerAccountId == null || customerAccountId == System.Guid.Empty ? null : customerAccountId,
                Category = (byte)category,
                Description = description,
                Amount = amount,
                TariffType = (byte)tariffType,
                OriginIdentifier = originIdentifier,
                ApplicationUserName = serviceHeader.ApplicationUserName,

                EnvironmentUserName = serviceHeader.EnvironmentUserName,
                EnvironmentMachineName = serviceHeader.EnvironmentMachineName,
                EnvironmentDomainName = serviceHeader.EnvironmentDomainName,
                EnvironmentOSVersion = serviceHeader.EnvironmentOSVersion,
                EnvironmentMACAddress = serviceHeader.EnvironmentMACAddress,
                EnvironmentMotherboardSerialNumber = serviceHeader.EnvironmentMotherboardSerialNumber,
                EnvironmentProcessorId = serviceHeader.EnvironmentProcessorId,
                EnvironmentIPAddress = serviceHeader.EnvironmentIPAddress,


                CreatedDate = DateTime.Now
            };

            // Generate new identity for entity.
            loanCaseDeduction.GenerateNewIdentity();

            return loanCaseDeduction;
        }
    }
}
