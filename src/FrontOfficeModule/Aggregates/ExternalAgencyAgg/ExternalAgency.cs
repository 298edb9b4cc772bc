/*
 * Models an agency linked to one branch and one chart-of-account entry, with a short code, a
 * description and an agency type stored as a byte. It also has a lock flag that only Lock and
 * UnLock change from outside the class; both methods do nothing when the flag already has their
 * target value.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.ExternalAgencyAgg
{
    public class ExternalAgency : Entity
    {
        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        public Guid ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }
        public short Code { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Only values from 0 to 255 fit in this byte, and the factory narrows an int argument into
        /// it.
        /// </summary>
        public byte AgencyType { get; set; }
        public bool IsLocked { get; private set; }

        public void Lock()
        {
            if (IsLocked != true)
                IsLocked = true;
        }

        public void UnLock()
        {
            if (IsLocked == true)
                IsLocked = false;
        }
    }
}
