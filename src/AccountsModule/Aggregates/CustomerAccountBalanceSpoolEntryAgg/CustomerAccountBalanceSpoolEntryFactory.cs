using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountBalanceSpoolEntryAgg
{
    /// <summary>
    /// Class CustomerAccountBalanceSpoolEntryFactory.
    /// </summary>
    public static class CustomerAccountBalanceSpoolEntryFactory
    {
        /// <summary>
        /// Creates the customer account balance spool entry.
        /// </summary>
        /// <param name="customerAccountBalanceSpoolId">The customer account balance spool identifier.</param>
        /// <param name="customerAccountId">The customer account identifier.</param>
        /// <returns>CustomerAccountBalanceSpoolEntry.</returns>
        public static CustomerAccountBalanceSpoolEntry CreateCustomerAccountBalanceSpoolEntry(
            Guid customerAccountBalanceSpoolId, Guid customerAccountId)
        {
            // Creates one entry per customer account within a spool. All twelve monthly balances
            // start at 0 and Status starts at 0.
            var customerAccountBalanceSpoolEntry = new CustomerAccountBalanceSpoolEntry();
            customerAccountBalanceSpoolEntry.GenerateNewIdentity();
            customerAccountBalanceSpoolEntry.CustomerAccountBalanceSpoolId = customerAccountBalanceSpoolId;
            customerAccountBalanceSpoolEntry.CustomerAccountId = customerAccountId;
            // The timestamp comes from the application clock. The queue filter later compares it
            // with the database's GETDATE.
            customerAccountBalanceSpoolEntry.CreatedDate = DateTime.Now;
            return customerAccountBalanceSpoolEntry;
        }
    }
}
