/*
 * Builds a new stakeholder record with a fresh identity, the four given values and a creation
 * stamp. Only the parent query's id is stored, and the navigation property stays unset.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryStakeholderAgg
{
    public static class CreditInformationQueryStakeholderFactory
    {
        /// <summary>
        /// No argument is checked, so null strings are stored exactly as passed.
        /// </summary>
        public static CreditInformationQueryStakeholder CreateCreditInformationQueryStakeholder(Guid creditInformationQueryId,
            string identityType, string identityNumber, string stakeholderType)
        {
            var creditInformationQueryStakeholder = new CreditInformationQueryStakeholder();

            // Runs before any field is set, so the object already has its key from the Entity base
            // when it is returned.
            creditInformationQueryStakeholder.GenerateNewIdentity();

            creditInformationQueryStakeholder.CreditInformationQueryId = creditInformationQueryId;

            creditInformationQueryStakeholder.IdentityType = identityType;

            creditInformationQueryStakeholder.IdentityNumber = identityNumber;

            creditInformationQueryStakeholder.StakeholderType = stakeholderType;

            // DateTime.Now is the local clock of the running process, not UTC.
            creditInformationQueryStakeholder.CreatedDate = DateTime.Now;

            return creditInformationQueryStakeholder;
        }
    }
}
