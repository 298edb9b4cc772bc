/*
 * Creates a User for an employee and a role, with the given description, session-lock, two-factor
 * and dashboard settings, a new identity and a local-time CreatedDate. The third-party fields and
 * IsLocked keep their defaults, so a new user starts unlocked and not notified.
 */
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.UserAgg
{
    /// <summary>
    /// Factory to create occurences of type User
    /// </summary>
    public static class UserFactory
    {
        public static User CreateUser(Guid employeeId, Guid roleId, string description, bool sessionLocked,
            bool twoFactorActivated, int dashboardCode)
        {
            var entity = new User();
            entity.GenerateNewIdentity();
            entity.EmployeeId = employeeId;
            entity.RoleId = roleId;
            entity.Description = description;
            entity.SessionLocked = sessionLocked;
            entity.TwoFactorActivated = twoFactorActivated;
            entity.DashboardCode = dashboardCode;
            entity.CreatedDate = DateTime.Now;
            return entity;
        }
    }
}
