using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountBalanceSpoolEntryAgg
{
    /// <summary>
    /// Class CustomerAccountBalanceSpoolEntryConstituentSpecifications. This class cannot be inherited.
    /// </summary>
    public static class CustomerAccountBalanceSpoolEntryConstituentSpecifications
    {
        /// <summary>
        /// Customers the account balance spool entry constituent with customer account balance spool entry identifier.
        /// </summary>
        /// <param name="customerAccountBalanceSpoolEntryId">The customer account balance spool entry identifier.</param>
        /// <returns>Specification&lt;CustomerAccountBalanceSpoolEntryConstituent&gt;.</returns>
        public static Specification<CustomerAccountBalanceSpoolEntryConstituent>
            CustomerAccountBalanceSpoolEntryConstituentWithCustomerAccountBalanceSpoolEntryId(
                Guid customerAccountBalanceSpoolEntryId)
        {
            // Unlike the other filters in this module, an empty Guid is not treated as "no
            // filter". Guid.Empty matches only constituents whose entry id is itself empty, so it
            // never widens the result to every row.
            Specification<CustomerAccountBalanceSpoolEntryConstituent> specification =
                new DirectSpecification<CustomerAccountBalanceSpoolEntryConstituent>
                    (c => c.CustomerAccountBalanceSpoolEntryId == customerAccountBalanceSpoolEntryId);
            return specification;
        }
    }
}
