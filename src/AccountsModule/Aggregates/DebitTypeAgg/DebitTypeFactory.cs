/*
 * Builds a new DebitType with a fresh identity, the given description and customer account type,
 * and CreatedDate from DateTime.Now, which is local time.
 */
using Domain.MainBoundedContext.ValueObjects;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DebitTypeAgg
{
    public static class DebitTypeFactory
    {
        public static DebitType CreateDebitType(string description, CustomerAccountType customerAccountType)
        {
            var item = new DebitType();
            item.GenerateNewIdentity();
            item.Description = description;
            item.CustomerAccountType = customerAccountType;
            item.CreatedDate = DateTime.Now;
            return item;
        }
    }
}
