using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ChequeBookAgg
{
    public class ChequeBook : Entity
    {
        public Guid CustomerAccountId { get; set; }
        public virtual CustomerAccount CustomerAccount { get; private set; }
        public string Reference { get; set; }
        public string Remarks { get; set; }
        public int Type { get; set; }
    }
}
