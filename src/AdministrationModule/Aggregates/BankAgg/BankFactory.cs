/*
 * Builds a new Bank with a fresh identity and the local time as CreatedDate; the int code is cast
 * to Int16, so in an unchecked context values outside -32768..32767 wrap (40000 becomes -25536).
 */
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.BankAgg
{
    public static class BankFactory
    {
        public static Bank CreateBank(int code, string description)
        {
            var item = new Bank { Code = (Int16)code, Description = description };

            item.GenerateNewIdentity();

            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
