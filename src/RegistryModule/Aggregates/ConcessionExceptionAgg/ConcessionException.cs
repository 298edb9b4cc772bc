using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.ConcessionExceptionAgg
{
    public class ConcessionException : Entity
    {
        public Guid CreditTypeId { get; set; }
        public virtual CreditType CreditType { get; private set; }
        public string Description { get; set; }
        public bool IsLocked { get; set; }
    }
}
