using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ElectronicStatementOrderHistoryAgg
{
    /// <summary>
    /// A history record of an electronic statement order. It holds only the order's key (no
    /// navigation); its specifications select by that key and by CreatedDate.
    /// </summary>
    public class ElectronicStatementOrderHistory : Entity
    {
        public Guid ElectronicStatementOrderId { get; set; }
    }
}
