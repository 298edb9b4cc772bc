/*
 * Builds a new BankToBankRequestEntry from raw arguments. It turns empty ids into null, casts the
 * int codes to bytes, stamps the local creation time and gives the entry a new identity before
 * returning it. Status is not set here, so it stays zero.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.BankToBankRequestEntryAgg;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BankToBankRequestEntryAgg
{
    public static class BankToBankRequestEntryFactory
    {
        public static BankToBankRequestEntry CreateBankToBankRequestEntry(Guid bankToBankRequestId,
            Guid? customerAccountId, Guid? chartOfAccountId, Guid? loanRepaymentModeId,
            int apportionTo, int apportionedComponent, decimal apportionedAmount, string remarks)
        {
            var entry = new BankToBankRequestEntry()
            {
                BankToBankRequestId = bankToBankRequestId,
                ApportionTo = (byte)apportionTo,
                CustomerAccountId = customerAccountId == null || customerAccountId == Guid.Empty ? default(Guid?) : customerAccountId,
                ChartOfAccountId = chartOfAccountId == null || chartOfAccountId == Guid.Empty ? default(Guid?) : chartOfAccountId,
                LoanRepaymentModeId = loanRepaymentModeId == null || loanRepaymentModeId == Guid.Empty ? default(Guid?) : loanRepaymentModeId,
                ApportionedComponent = (byte)apportionedComponent,
                ApportionedAmount = apportionedAmount,
                Remarks = remarks,
                CreatedDate = DateTime.Now
            };
            // Runs after the initializer, so the returned entry already has its identity.
            entry.GenerateNewIdentity();

            return entry;
        }
    }
}
