/*
 * Entity for a repayment mode with an optional credit type, a description, a byte trigger and a
 * lock flag.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.CreditTypeAgg;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRepaymentModeAgg
{
    public class LoanRepaymentMode : Seedwork.Entity
    {
        public Guid? CreditTypeId { get; set; }
        public virtual CreditType CreditType { get; private set; }

        public string Description { get; set; }
        public byte StandingOrderTrigger { get; set; }

        public bool IsLocked { get; private set; }
        /// <summary>
        /// Lock and UnLock are idempotent; calling either one when the flag already has that value
        /// changes nothing.
        /// </summary>
        public void Lock() { if (!IsLocked) IsLocked = true; }
        public void UnLock() { if (IsLocked) IsLocked = false; }
    }
}
