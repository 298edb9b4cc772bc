/*
 * Holds a voluntary deductible attached to a loan case: a description, a one-byte Type code, a
 * target product id and a Charge value. It is linked to its LoanCase through LoanCaseId.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.ValueObjects;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseAgg;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseVoluntaryDeductibleAgg
{
    public class LoanCaseVoluntaryDeductible : Entity
    {
        public Guid LoanCaseId { get; set; }

        public virtual LoanCase LoanCase { get; private set; }

        public string Description { get; set; }

        public byte Type { get; set; }

        public Guid TargetProductId { get; set; }

        public virtual Charge Charge { get; set; }

        public LoanCaseVoluntaryDeductible()
        {
        }
    }
}
