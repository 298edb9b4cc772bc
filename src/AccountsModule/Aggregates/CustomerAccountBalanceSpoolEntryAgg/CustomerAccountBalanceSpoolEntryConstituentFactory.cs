using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountBalanceSpoolEntryAgg
{
    /// <summary>
    /// Class CustomerAccountBalanceSpoolEntryConstituentFactory.
    /// </summary>
    public static class CustomerAccountBalanceSpoolEntryConstituentFactory
    {
        /// <summary>
        /// Creates the customer account balance spool entry constituent.
        /// </summary>
        /// <param name="customerAccountBalanceSpoolEntryId">The customer account balance spool entry identifier.</param>
        /// <param name="month">The month.</param>
        /// <param name="day">The day.</param>
        /// <param name="balance">The balance.</param>
        /// <returns>CustomerAccountBalanceSpoolEntryConstituent.</returns>
        public static CustomerAccountBalanceSpoolEntryConstituent CreateCustomerAccountBalanceSpoolEntryConstituent(
            Guid customerAccountBalanceSpoolEntryId, int month, int day, decimal? balance)
        {
            // Builds one daily balance for a spool entry. Month, day and balance are stored
            // exactly as given: no range check is made on month or day, and a null balance is kept
            // as null, not turned into zero.
            var customerAccountBalanceSpoolEntryConstituent = new CustomerAccountBalanceSpoolEntryConstituent();
            // The identity is generated in memory here rather than left to the store, so the new
            // Id is set as soon as this method returns.
            customerAccountBalanceSpoolEntryConstituent.GenerateNewIdentity();
            customerAccountBalanceSpoolEntryConstituent.CustomerAccountBalanceSpoolEntryId = customerAccountBalanceSpoolEntryId;
            customerAccountBalanceSpoolEntryConstituent.Month                              = month;
            customerAccountBalanceSpoolEntryConstituent.Day                                = day;
            customerAccountBalanceSpoolEntryConstituent.Balance                            = balance;
            // CreatedDate uses the application's local clock (DateTime.Now), not UTC.
            customerAccountBalanceSpoolEntryConstituent.CreatedDate = DateTime.Now;
            return customerAccountBalanceSpoolEntryConstituent;
        }
    }
}
