/*
 * Link entity pairing a LoanRequest with a CustomerAccount by id. The navigation properties have
 * private setters, so links are made through the two Guid fields.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRequestAgg;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRequestAttachedLoanAgg
{
    public class LoanRequestAttachedLoan : Seedwork.Entity
    {
        public Guid LoanRequestId { get; set; }
        public virtual LoanRequest LoanRequest { get; private set; }

        public Guid CustomerAccountId { get; set; }
        public virtual CustomerAccount CustomerAccount { get; private set; }
    }
}
