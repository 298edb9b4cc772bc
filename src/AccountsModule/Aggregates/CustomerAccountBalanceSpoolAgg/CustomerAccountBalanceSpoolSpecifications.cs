/*
 * Builds query specifications over balance spools: a match-all default, and a filter for spools
 * created within a date range. When search text is given, that filter also requires the Reference
 * or CreatedBy to contain it.
 */
using System;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountBalanceSpoolAgg
{
    /// <summary>
    /// Class CustomerAccountBalanceSpoolSpecifications.
    /// </summary>
    public static class CustomerAccountBalanceSpoolSpecifications
    {
        #region  Specifications

        /// <summary>
        /// Defaults the spec.
        /// </summary>
        /// <returns>Specification&lt;CustomerAccountBalanceSpool&gt;.</returns>
        public static Specification<CustomerAccountBalanceSpool> DefaultSpec()
        {
            Specification<CustomerAccountBalanceSpool> specification = new TrueSpecification<CustomerAccountBalanceSpool>();
            return specification;
        }

        /// <summary>
        /// Customers the account balance spools with date range and filter.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="text">The text.</param>
        /// <returns>Specification&lt;CustomerAccountBalanceSpool&gt;.</returns>
        public static Specification<CustomerAccountBalanceSpool> CustomerAccountBalanceSpoolsWithDateRangeAndFilter(
            DateTime startDate, DateTime endDate, string text)
        {
            // The end date goes through UberUtil.AdjustTimeSpan before the predicate captures it,
            // so the inclusive upper bound uses the adjusted value rather than the caller's.
            endDate = UberUtil.AdjustTimeSpan(endDate);
            Specification<CustomerAccountBalanceSpool> specification =
                new DirectSpecification<CustomerAccountBalanceSpool>(x =>
                    x.CreatedDate >= startDate && x.CreatedDate <= endDate);
            // Null, empty or whitespace text leaves the date range as the only condition.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var rSpec1 =
                    new DirectSpecification<CustomerAccountBalanceSpool>(c => c.Reference.Contains(text));
                var rSpec2 =
                    new DirectSpecification<CustomerAccountBalanceSpool>(c => c.CreatedBy.Contains(text));
                // The two text matches are ORed, then ANDed with the date range. With text "abc",
                // a spool in range whose Reference contains "abc" matches even if CreatedBy does
                // not, while a spool out of range never matches.
                specification &= rSpec1 | rSpec2;
            }

            return specification;
        }

        #endregion
    }
}
