using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.ConcessionExceptionAgg
{
    /// <summary>
    /// A concession exception (exemption) for one credit type. Customers are listed on it through
    /// ConcessionExceptionEntry.
    /// </summary>
    public class ConcessionException : Entity
    {
        public Guid CreditTypeId { get; set; }
        public virtual CreditType CreditType { get; private set; }
        public string Description { get; set; }
        /// <summary>
        /// While locked, its entries do not count in the customer-and-credit-type lookup. The
        /// factory leaves it false.
        /// </summary>
        public bool IsLocked { get; set; }
    }
}
