/*
 * Maps a loan repayment mode to an employer and a loan product, each held by id with a read-only
 * reference. It declares no other fields.
 */
using Domain.Seedwork;
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.LoanProductAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRepaymentModeAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.EmployerAgg;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRepaymentModeMappingAgg
{
    public class LoanRepaymentModeMapping : Entity
    {
        public Guid LoanRepaymentModeId { get; set; }
        public virtual LoanRepaymentMode LoanRepaymentMode { get; private set; }

        public Guid EmployerId { get; set; }
        public virtual Employer Employer { get; private set; }

        public Guid LoanProductId { get; set; }
        public virtual LoanProduct LoanProduct { get; private set; }
    }
}
