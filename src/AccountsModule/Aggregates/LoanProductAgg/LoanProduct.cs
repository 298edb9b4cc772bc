using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.LoanProductAgg
{
    /// <summary>
    /// A loan product. Loan cases, mobile loans, repayment mode mappings, product exemptions and
    /// auxiliary factors refer to it; searches match its Description.
    /// </summary>
    public class LoanProduct : Entity
    {
        public string Description { get; set; }
    }
}
