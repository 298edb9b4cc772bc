using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ElectronicStatementOrderHistoryAgg
{
    public class ElectronicStatementOrderHistory : Entity
    {
        public Guid ElectronicStatementOrderId { get; set; }
    }
}
