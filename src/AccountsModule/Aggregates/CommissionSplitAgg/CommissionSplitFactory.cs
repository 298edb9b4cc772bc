/*
 * Creates a CommissionSplit tied to a commission and a chart-of-account entry, with a new
 * identity, the given description, percentage and leviable flag, and a local-time creation date.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionSplitAgg
{
    public static class CommissionSplitFactory
    {
        public static CommissionSplit CreateCommissionSplit(Guid commissionId, Guid chartOfAccountId, string description, double percentage, bool leviable)
        {
            var commissionSplit = new CommissionSplit();

            commissionSplit.GenerateNewIdentity();
            commissionSplit.CommissionId = commissionId;
            commissionSplit.ChartOfAccountId = chartOfAccountId;
            commissionSplit.Description = description;
            // The percentage is stored as passed, and nothing here limits its range.
            commissionSplit.Percentage = percentage;
            commissionSplit.Leviable = leviable;
            commissionSplit.CreatedDate = DateTime.Now;

            return commissionSplit;
        }
    }
}
