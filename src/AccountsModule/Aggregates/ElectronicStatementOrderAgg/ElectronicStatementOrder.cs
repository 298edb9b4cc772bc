/*
 * Electronic statement order entity for a customer, holding a duration, schedule, remarks and a
 * lock flag only Lock and UnLock change; Customer has a private setter, so linking goes through
 * CustomerId.
 */
using System;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ElectronicStatementOrderAgg
{
    public class ElectronicStatementOrder : Entity
    {
        /// <summary>
        /// Nullable: an order may carry no customer id.
        /// </summary>
        public Guid? CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }
        public virtual Duration Duration { get; set; }
        public virtual Schedule Schedule { get; set; }
        public string Remarks { get; set; }
        public bool IsLocked { get;  private set; }

        public void Lock()
        {
            if (!IsLocked)
            {
                IsLocked = true;
            }
        }

        public void UnLock()
        {
            if (IsLocked)
            {
                IsLocked = false;
            }
        }

    }
}
