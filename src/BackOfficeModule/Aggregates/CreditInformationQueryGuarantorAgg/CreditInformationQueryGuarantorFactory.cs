/*
 * Creates a guarantor row for the given query id with a new identity, copies the account and
 * identity numbers unchecked, and sets CreatedDate from DateTime.Now in local time.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryGuarantorAgg
{
    public static class CreditInformationQueryGuarantorFactory
    {
        public static CreditInformationQueryGuarantor CreateCreditInformationQueryGuarantor(Guid creditInformationQueryId, string accountNumber, string identityNumber)
        {
            var instance = new CreditInformationQueryGuarantor();

            instance.GenerateNewIdentity();

            instance.CreditInformationQueryId = creditInformationQueryId;
            instance.AccountNumber = accountNumber;
            instance.IdentityNumber = identityNumber;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
