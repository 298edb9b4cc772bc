using System;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalNotificationAgg
{
    public class WithdrawalNotification : Entity
    {
        public Guid? CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }
    }
}
