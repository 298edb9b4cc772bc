/*
 * Holds a petty cashier tied to a branch and a chart-of-account entry, with a short code, a
 * description and a lock flag that only Lock and UnLock can change.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.PettyCashierAgg {
    public class PettyCashier : Entity {
        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }

        public Guid ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }

        public short Code { get; set; }
        public string Description { get; set; }
        public bool IsLocked { get; private set; }

        /// <summary>
        /// Lock and UnLock are idempotent: calling either one when the cashier is already in that
        /// state leaves IsLocked unchanged.
        /// </summary>
        public void Lock() {
            if (!IsLocked)
                this.IsLocked = true;
        }

        public void UnLock() {
            if (IsLocked)
                this.IsLocked = false;
        }
    }
}
