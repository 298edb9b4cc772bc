using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.LoanProductAgg
{
    public class LoanProduct : Entity
    {
        public string Description { get; set; }
    }
}
