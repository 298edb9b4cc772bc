/*
 * Builds a PayToFosaEventEntry with a new identity and a local-time CreatedDate. Like
 * PayToFosaEventFactory, it turns null or Guid.Empty into null for each of the three optional
 * links. Status is not a parameter, so every new entry starts at 0.
 */
using System;
using Infrastructure.Crosscutting.Framework.Utils;



namespace Domain.MainBoundedContext.AccountsModule.Aggregates.PayToFosaEventEntryAgg
{
    public static class PayToFosaEventEntryFactory
    {
        public static PayToFosaEventEntry CreatePayToFosaEventEntry(Guid payToFosaEventId, Guid? customerAccountId, Guid? chartOfAccountId, Guid? loanRepaymentModeId, int apportion, int apportionedComponent, decimal apportionedAmount, string remarks)
        {
            PayToFosaEventEntry payToFosaEventEntry = new PayToFosaEventEntry();
            payToFosaEventEntry.GenerateNewIdentity();
            payToFosaEventEntry.PayToFosaEventId = payToFosaEventId;
            payToFosaEventEntry.CustomerAccountId = (customerAccountId == null || customerAccountId == Guid.Empty) ? null : (Guid?)customerAccountId;
            payToFosaEventEntry.ChartOfAccountId = (chartOfAccountId == null || chartOfAccountId == Guid.Empty) ? null : (Guid?)chartOfAccountId;
            payToFosaEventEntry.LoanRepaymentModeId = (loanRepaymentModeId == null || loanRepaymentModeId == Guid.Empty) ? null : (Guid?)loanRepaymentModeId;
            // The int-to-byte casts keep only the low 8 bits in the default unchecked context: 300
            // becomes 44 and -1 becomes 255, and no exception is raised.
            payToFosaEventEntry.Apportion = (byte)apportion;
            payToFosaEventEntry.ApportionedComponent = (byte)apportionedComponent;
            payToFosaEventEntry.ApportionedAmount = apportionedAmount;
            payToFosaEventEntry.Remarks = remarks;
            payToFosaEventEntry.CreatedDate = DateTime.Now;
            return payToFosaEventEntry;
        }
    }
}
