using System;
using Domain.MainBoundedContext.RegistryModule.Aggregates.ConcessionExceptionAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.ConcessionExceptionEntryAgg
{
    /// <summary>
    /// Lists one customer on a concession exception. Entries of a locked exception do not count in
    /// the customer-and-credit-type lookup.
    /// </summary>
    public class ConcessionExceptionEntry : Entity
    {
        public Guid ConcessionExceptionId { get; set; }
        public virtual ConcessionException ConcessionException { get; private set; }
        public Guid CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }
    }
}
