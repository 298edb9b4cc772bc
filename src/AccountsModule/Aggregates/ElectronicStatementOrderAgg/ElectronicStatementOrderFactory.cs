/*
 * Builds a new ElectronicStatementOrder with a fresh identity, the customer id (never null here,
 * since the parameter is a plain Guid), duration, schedule, remarks and a local-time CreatedDate.
 */
using Domain.MainBoundedContext.ValueObjects;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ElectronicStatementOrderAgg
{
    public static class ElectronicStatementOrderFactory
    {
        public static ElectronicStatementOrder CreateElectronicStatementOrder(Guid customerId, Duration duration, Schedule schedule, string remarks)
        {
            var item = new ElectronicStatementOrder();
            item.GenerateNewIdentity();
            item.CustomerId = customerId;
            item.Duration = duration;
            item.Schedule = schedule;
            item.Remarks = remarks;
            item.CreatedDate = DateTime.Now;
            return item;
        }
    }
}
