using System;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalNotificationAgg
{
    /// <summary>
    /// A customer's withdrawal notification. Only the customer link is declared; withdrawal
    /// settlement batch entries refer to it, and their searches reach the customer through it.
    /// </summary>
    public class WithdrawalNotification : Entity
    {
        /// <summary>
        /// Null means no customer is linked.
        /// </summary>
        public Guid? CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }
    }
}
