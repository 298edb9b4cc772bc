/*
 * Builds a new AccountAlert with a fresh identity, copies the caller's settings onto it and stamps
 * its creation time; none of the values is checked here.
 */
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.AccountAlertAgg
{
    public static class AccountAlertFactory
    {
        /// <summary>
        /// Create new instance of Account Alert
        /// </summary>
        /// <returns></returns>
        public static AccountAlert CreateAccountAlert(Guid customerId,
                                                      int type,
                                                      decimal threshold,
                                                      int priority,
                                                      bool maskTransactionValue,
                                                      bool receiveTextAlert,
                                                      bool receiveEmailAlert,
                                                      bool maskAccountBalance)
        {
            var item = new AccountAlert();
            item.GenerateNewIdentity();

            item.CustomerId = customerId;
            // These are narrowing casts: type must fit in a short and priority in a byte (0 to
            // 255). A priority of 300, for example, cannot be held as a byte, so out-of-range
            // values are not stored as given.
            item.Type = (short)type;
            item.Threshold = threshold;
            item.Priority = (byte)priority;
            item.MaskTransactionValue = maskTransactionValue;
            item.ReceiveTextAlert = receiveTextAlert;
            item.ReceiveEmailAlert = receiveEmailAlert;
            item.MaskAccountBalance = maskAccountBalance;
            // DateTime.Now reads the local clock of the machine running this code, not UTC.
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
