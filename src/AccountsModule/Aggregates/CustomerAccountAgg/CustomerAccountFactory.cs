/*
 * Builds a new CustomerAccount from its links, type and text fields, stamps the creation time, and
 * gives it a fresh identity before returning it.
 */
using Domain.MainBoundedContext.ValueObjects;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg
{
    using ValueObjects;
    public static class CustomerAccountFactory
    {
        public static CustomerAccount CreateCustomerAccount(Guid customerId, Guid branchId, Guid? loanCaseId,
     CustomerAccountType customerAccountType, string description, string reference)
        {
            CustomerAccount customerAccount = new CustomerAccount
            {
                CustomerId = customerId,
                BranchId = branchId,
                LoanCaseId = loanCaseId == null || loanCaseId == Guid.Empty ? null : loanCaseId,
                CustomerAccountType = customerAccountType,
                Description = description,
                Reference = reference,
                CreatedDate = DateTime.Now
            };
            customerAccount.GenerateNewIdentity();
            return customerAccount;
        }
    }
}
