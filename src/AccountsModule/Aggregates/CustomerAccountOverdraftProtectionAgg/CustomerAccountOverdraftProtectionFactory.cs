/*
 * Builds a new overdraft protection record for an account: it copies the three arguments, gives
 * the record a fresh identity and stamps CreatedDate with local time.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountOverdraftProtectionAgg
{
    public static class CustomerAccountOverdraftProtectionFactory
    {
        public static CustomerAccountOverdraftProtection CreateCustomerAccountOverdraftProtection(Guid customerAccountId, decimal overdraftLimit, string remarks)
        {
            // RecordStatus is not assigned here, so a new record starts with status 0.
            var item = new CustomerAccountOverdraftProtection
            {
                CustomerAccountId = customerAccountId,
                OverdraftLimit = overdraftLimit,
                Remarks = remarks
            };

            item.GenerateNewIdentity();

            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
