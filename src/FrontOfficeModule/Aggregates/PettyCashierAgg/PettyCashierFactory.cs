/*
 * Creates a petty cashier with a new identity, its branch, account and description, and the local
 * creation time. Code stays zero, and the cashier starts unlocked because IsLocked defaults to
 * false.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.PettyCashierAgg {
    public static class PettyCashierFactory {
        public static PettyCashier CreatePettyCashier(Guid branchId, Guid chartOfAccountId, string description) {
            var entity = new PettyCashier();

            entity.GenerateNewIdentity();
            entity.BranchId = branchId;
            entity.ChartOfAccountId = chartOfAccountId;
            entity.Description = description;
            entity.CreatedDate = DateTime.Now;

            return entity;
        }
    }
}
