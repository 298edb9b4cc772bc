/*
 * Creates an account line under a given query id. It generates a new identity, copies every
 * argument to the property of the same name, and takes CreatedDate from the local clock. No field
 * is parsed or checked, so string amounts and dates arrive exactly as passed.
 */
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryEntryAgg
{
    public static class CreditInformationQueryEntryFactory
    {
        public static CreditInformationQueryEntry CreateCreditInformationQueryEntry(Guid creditInformationQueryId, string accountNumber, string accountStatusName, string currencyCode, string currentBalance, string dateOpened, int daysInArrears, string delinquencyCode, bool isYourAccount, string lastPaymentAmount, string lastPaymentDate, string loadedAt, string originalAmount, string overdueBalance, string overdueDate, byte productTypeId, int highestDaysInArrears, string productTypeName)
        {
            var instance = new CreditInformationQueryEntry();

            instance.GenerateNewIdentity();

            instance.CreditInformationQueryId = creditInformationQueryId;
            instance.AccountNumber = accountNumber;
            instance.AccountStatusName = accountStatusName;
            // Assigning balance before currency, unlike the parameter order, has no effect.
            // Callers should pass arguments by name, because the eighteen positional parameters
            // include runs of adjacent strings that can be swapped without a compile error.
            instance.CurrentBalance = currentBalance;
            instance.CurrencyCode = currencyCode;
            instance.DateOpened = dateOpened;
            instance.DaysInArrears = daysInArrears;
            instance.DelinquencyCode = delinquencyCode;
            instance.IsYourAccount = isYourAccount;
            instance.LastPaymentAmount = lastPaymentAmount;
            instance.LastPaymentDate = lastPaymentDate;
            instance.LoadedAt = loadedAt;
            instance.OriginalAmount = originalAmount;
            instance.OverdueBalance = overdueBalance;
            instance.OverdueDate = overdueDate;
            instance.ProductTypeId = productTypeId;
            instance.HighestDaysInArrears = highestDaysInArrears;
            instance.ProductTypeName = productTypeName;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
