/*
 * Creates an unsaved FixedDepositLien with a new identity, the fixed deposit and loan case ids,
 * the lien value and the local creation time.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.FixedDepositLienAgg
{
    public static class FixedDepositLienFactory
    {
        public static FixedDepositLien CreateFixedDepositLien(Guid fixedDepositId, Guid loanCaseId, decimal value)
        {
            var fixedDepositLien = new FixedDepositLien();
            fixedDepositLien.GenerateNewIdentity();
                fixedDepositLien.FixedDepositId = fixedDepositId;
                fixedDepositLien.LoanCaseId = loanCaseId;
                fixedDepositLien.Value = value;
                fixedDepositLien.CreatedDate = DateTime.Now;


            return fixedDepositLien;
        }
    }
}
