/*
 * Builds a new LoanCaseVoluntaryDeductible with a fresh identity, the supplied fields and a
 * local-time CreatedDate, validating nothing.
 */
using System;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanCaseVoluntaryDeductibleAgg
{
    public static class LoanCaseVoluntaryDeductibleFactory
    {
        public static LoanCaseVoluntaryDeductible CreateLoanCaseVoluntaryDeductible(Guid loanCaseId, string description, int type, Guid targetProductId, Charge charge)
        {
            var loanCaseVoluntaryDeductible = new LoanCaseVoluntaryDeductible();

            loanCaseVoluntaryDeductible.GenerateNewIdentity();
            loanCaseVoluntaryDeductible.LoanCaseId = loanCaseId;
            loanCaseVoluntaryDeductible.Description = description;
            // Type is stored as a byte, so the int argument is narrowed. In the default unchecked
            // context only the low eight bits are kept: for example 256 becomes 0 and 300 becomes
            // 44.
            loanCaseVoluntaryDeductible.Type = (byte)type;
            loanCaseVoluntaryDeductible.TargetProductId = targetProductId;
            loanCaseVoluntaryDeductible.Charge = charge;
            loanCaseVoluntaryDeductible.CreatedDate = DateTime.Now;

            return loanCaseVoluntaryDeductible;
        }
    }
}
