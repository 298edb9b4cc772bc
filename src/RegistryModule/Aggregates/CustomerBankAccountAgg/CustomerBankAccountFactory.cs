/*
 * Builds a new CustomerBankAccount with a freshly generated identity, the given customer and
 * branch keys, account number and remarks, and stamps CreatedDate with local time.
 */
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerBankAccountAgg
{
    public static class CustomerBankAccountFactory
    {
        /// <summary>
        /// Creates a new CustomerBankAccount instance from the provided data.
        /// </summary>
        public static CustomerBankAccount CreateCustomerBankAccount(
            Guid customerId,
            Guid bankBranchId,
            string accountNumber,
            string remarks)
        {
            var item = new CustomerBankAccount();
            item.GenerateNewIdentity();
            // Unlike the nullable parent and branch keys in the other factories, these keys are
            // stored exactly as given, Guid.Empty included.
            item.CustomerId = customerId;
            item.BankBranchId = bankBranchId;
            item.AccountNumber = accountNumber;
            item.Remarks = remarks;
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
