using System;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountBalanceSpoolAgg
{
    /// <summary>
    /// Class CustomerAccountBalanceSpoolFactory.
    /// </summary>
    public static class CustomerAccountBalanceSpoolFactory
    {
        /// <summary>
        /// Creates the customer account balance spool.
        /// </summary>
        /// <param name="postingPeriodId">The posting period identifier.</param>
        /// <param name="statistic">The statistic.</param>
        /// <param name="duration">The duration.</param>
        /// <param name="dateFilter">The date filter.</param>
        /// <param name="reference">The reference.</param>
        /// <returns>CustomerAccountBalanceSpool.</returns>
        public static CustomerAccountBalanceSpool CreateCustomerAccountBalanceSpool(
            Guid postingPeriodId, int statistic, Duration duration, int dateFilter, string reference)
        {
            // Creates a balance spool batch. BatchNumber is not set here and stays 0 in this
            // object.
            var customerAccountBalanceSpool = new CustomerAccountBalanceSpool();
            customerAccountBalanceSpool.GenerateNewIdentity();
            customerAccountBalanceSpool.PostingPeriodId = postingPeriodId;
            // The cast is unchecked, so values above 255 wrap silently; for example, 300 is stored
            // as 44. The same applies to dateFilter.
            customerAccountBalanceSpool.Statistic       = (byte) statistic;
            customerAccountBalanceSpool.Duration        = duration;
            customerAccountBalanceSpool.DateFilter      = (byte)dateFilter;
            customerAccountBalanceSpool.Reference       = reference;
            // The creation time comes from the local application clock. The date range search
            // filters on this value.
            customerAccountBalanceSpool.CreatedDate     = DateTime.Now;
            return customerAccountBalanceSpool;
        }
    }
}
