/*
 * Models a branch with optional links to a company and a numbering series, plus a code,
 * description, address, an account number formatting override flag and a lock flag.
 */
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg
{
    using Seedwork;
    using NumberingSeriesAgg;
    using CompanyAgg;
    using BankBranchAgg;
    using ValueObjects;

    public class Branch : Entity
    {
       
        /// <summary>
        /// A null CompanyId or NumberingSeriesId means the branch has no such link; BranchFactory
        /// turns Guid.Empty into null for both.
        /// </summary>
        public Guid? CompanyId { get; set; }
        public virtual Company Company { get; private set; }

        public Guid? NumberingSeriesId { get; set; }
        public virtual NumberingSeries NumberingSeries { get; private set; }

        public Int16 Code { get; set; }
        public String Description { get; set; }

        public virtual Address Address { get; set; }
        public bool OverrideAccountNumberFormatting { get; set; }

        public bool IsLocked
        {
            get;
            private set;
        }

        /// <summary>
        /// Lock and UnLock do nothing when the flag already holds the target value.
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

        public Branch()
        {

        }
    }
}
