/*
 * Models one branch of a bank, tied to it through BankId, with a code, description, address and a
 * lock flag that only Lock and UnLock can change.
 */
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.BankBranchAgg
{
    using BankAgg;
    using Seedwork;
    using ValueObjects;

    public class BankBranch : Entity
    {
        public Guid BankId { get; set; }
        public virtual Bank Bank { get; private set; }

        public Int16 Code { get; set; }
        public String Description { get; set; }
        public virtual Address Address { get; set; }

        public bool IsLocked
        {
            get;
            private set;
        }

        /// <summary>
        /// Lock and UnLock are idempotent: calling either when the flag already has that value
        /// leaves it unchanged.
        /// </summary>
        public void Lock()
        {
            if (!IsLocked)
            {
                IsLocked = true;
            }
        }

        public void UnLock()
        {
            if (IsLocked)
            {
                IsLocked = false;
            }
        }

        public BankBranch()
        {

        }
    }
}
