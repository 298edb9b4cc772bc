/*
 * Represents an application user tied to one employee and one role through Guid keys with
 * read-only navigation properties. It also holds a description, third-party notification fields,
 * and session lock, two-factor and dashboard settings. IsLocked changes only through Lock and
 * UnLock, and each does nothing when the user is already in the target state. SessionLocked is a
 * separate flag with a public setter, and those methods do not touch it.
 */
using System;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.RoleAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.UserAgg
{
    /// <summary>
    /// A User aggregate
    /// </summary>
    public class User : Entity
    {
        public User()
        { }

        public Guid EmployeeId { get; set; }

        public virtual Employee Employee { get; private set; }

        public Guid RoleId { get; set; }

        public virtual Role Role { get; private set; }

        public string Description { get; set; }

        public bool IsThirdPartyNotified { get; set; }

        public string ThirdPartyNotifiedResponse { get; set; }

        public string ThirdPartyReference { get; set; }

        public bool SessionLocked { get; set; }

        public bool TwoFactorActivated { get; set; }

        public int DashboardCode { get; set; }

        public bool IsLocked { get; private set; }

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
    }
}
