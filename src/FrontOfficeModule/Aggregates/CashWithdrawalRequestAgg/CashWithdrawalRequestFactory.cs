/*
 * Builds a new CashWithdrawalRequest with a fresh identity and copies the arguments onto it. A
 * null or Guid.Empty value for either optional account id is stored as null, and the creation time
 * is taken from the local clock.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.CashWithdrawalRequestAgg
{
    public static class CashWithdrawalRequestFactory
    {
        public static CashWithdrawalRequest CreateCashWithdrawalRequest(System.Guid branchId,
            System.Nullable<System.Guid> customerAccountId,
            System.Nullable<System.Guid> chartOfAccountId,
            int type,
            int category,
            decimal amount,
            string primaryDescription,
            string secondaryDescription,
            string reference)
        {
            CashWithdrawalRequest item = new CashWithdrawalRequest();
            item.GenerateNewIdentity();

            item.BranchId = branchId;
            // Null and Guid.Empty both end up as null, so a caller can pass Guid.Empty to mean "no
            // customer account". The chart of account id on the next line follows the same rule.
            item.CustomerAccountId = ((customerAccountId == null) || (customerAccountId == Guid.Empty)) ? null : customerAccountId;
            item.ChartOfAccountId = ((chartOfAccountId == null) || (chartOfAccountId == Guid.Empty)) ? null : chartOfAccountId;
            // In an unchecked context the byte cast keeps only the low 8 bits, so 257 becomes 1.
            // Values outside 0–255 are not rejected here, and Category is treated the same way.
            item.Type = (byte)type;
            item.Category = (byte)category;
            item.Amount = amount;
            item.PrimaryDescription = primaryDescription;
            item.SecondaryDescription = secondaryDescription;
            item.Reference = reference;
            // DateTime.Now is local time, not UTC.
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
