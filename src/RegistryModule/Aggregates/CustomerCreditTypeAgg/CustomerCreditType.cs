/*
 * Links one customer to one credit type by pairing each settable id property with a virtual
 * navigation property whose setter is private.
 */
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerCreditTypeAgg
{
    public class CustomerCreditType : Seedwork.Entity
    {
        public Guid CustomerId { get; set; }
        public virtual CustomerAgg.Customer Customer { get; private set; }

        public Guid CreditTypeId { get; set; }
        public virtual AccountsModule.Aggregates.CreditTypeAgg.CreditType CreditType { get; private set; }
    }
}
