/*
 * Creates an account-history row under the given entry id. It generates a new identity, copies the
 * seven arguments without validation or conversion, and sets CreatedDate to DateTime.Now.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryAccountHistoryAgg
{
    public static class CreditInformationQueryEntryAccountHistoryFactory
    {
        public static CreditInformationQueryEntryAccountHistory CreateCreditInformationQueryEntryAccountHistory(Guid creditInformationQueryEntryId, string accountStatus, int daysInArrears, string lastPaymentAmount, string lastPaymentDate, string month, string overdueBalance)
        {
            var instance = new CreditInformationQueryEntryAccountHistory();

            instance.GenerateNewIdentity();

            // The entry id is not checked for emptiness or existence, so Guid.Empty is stored as
            // is.
            instance.CreditInformationQueryEntryId = creditInformationQueryEntryId;
            instance.AccountStatus = accountStatus;
            instance.DaysInArrears = daysInArrears;
            instance.LastPaymentAmount = lastPaymentAmount;
            instance.LastPaymentDate = lastPaymentDate;
            instance.Month = month;
            instance.OverdueBalance = overdueBalance;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
