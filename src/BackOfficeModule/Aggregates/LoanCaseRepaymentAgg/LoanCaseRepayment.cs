/*
 * Holds one repayment line of a loan case: principal and interest amounts, a repayment mode and
 * free-text remarks. It is linked to its LoanCase and LoanRepaymentMode by the two id properties.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRepaymentModeAgg;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseRepaymentAgg
{
    public class LoanCaseRepayment : Entity
    {
        /// <summary>
        /// Set this id to link the repayment to its loan case, because the LoanCase navigation
        /// below has a private setter and cannot be assigned from outside.
        /// </summary>
        public Guid LoanCaseId { get; set; }

        public virtual LoanCase LoanCase { get; private set; }

        public Guid LoanRepaymentModeId { get; set; }

        public virtual LoanRepaymentMode LoanRepaymentMode { get; private set; }

        public decimal Principal { get; set; }

        public decimal Interest { get; set; }

        public string Remarks { get; set; }

        public LoanCaseRepayment()
        {
        }
    }
}
