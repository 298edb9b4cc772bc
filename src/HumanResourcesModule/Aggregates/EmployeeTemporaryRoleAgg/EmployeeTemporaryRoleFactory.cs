/*
 * Creates a temporary role for an employee with a new identity, a role name, a date Duration, a
 * TimeDuration window, a reason, and the local creation time.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeTemporaryRoleAgg {
    public static class EmployeeTemporaryRoleFactory {
        public static EmployeeTemporaryRole CreateEmployeeTemporaryRole(Guid employeeId, string roleName, Duration duration, TimeDuration timeDuration, string reason) {
            var entity = new EmployeeTemporaryRole();

            entity.GenerateNewIdentity();
            entity.EmployeeId = employeeId;
            entity.RoleName = roleName;
            // The active-role spec checks the date against Duration and the time of day against
            // TimeDuration separately.
            entity.Duration = duration;
            entity.TimeDuration = timeDuration;
            entity.Reason = reason;
            entity.CreatedDate = DateTime.Now;

            return entity;
        }
    }
}
