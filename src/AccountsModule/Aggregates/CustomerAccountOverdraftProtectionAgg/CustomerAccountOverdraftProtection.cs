/*
 * Entity holding an overdraft limit, remarks and a byte record status for the customer account
 * named by CustomerAccountId; its CustomerAccount navigation has a private setter, so callers link
 * the account through the id.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.Seedwork;
using System;
namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountOverdraftProtectionAgg
{
    public class CustomerAccountOverdraftProtection : Entity
    {
        public Guid CustomerAccountId { get; set; }
        public virtual CustomerAccount CustomerAccount { get; private set; }

        public System.Decimal OverdraftLimit { get; set; }

        public System.String Remarks { get; set; }

        public System.Byte RecordStatus { get; set; }


    }
}
