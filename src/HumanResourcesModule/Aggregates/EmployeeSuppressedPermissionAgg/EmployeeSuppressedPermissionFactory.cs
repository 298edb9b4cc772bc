/*
 * Creates a suppressed-permission record linked to an employee temporary role. It gets a new
 * identity, the permission type as an int, a reason, and the local creation time as CreatedDate.
 */
using System;
using System.Security;
using Domain.Seedwork;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeTemporaryRoleAgg;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeSuppressedPermissionAgg {
    public static class EmployeeSuppressedPermissionFactory {
        public static EmployeeSuppressedPermission CreateEmployeeSuppressedPermission(Guid employeeTemporaryRoleId, int systemPermissionType, string reason) {
            var entity = new EmployeeSuppressedPermission();

            entity.GenerateNewIdentity();
            entity.EmployeeTemporaryRoleId = employeeTemporaryRoleId;
            // The int is stored as given; nothing here ties it to a defined permission value.
            entity.SystemPermissionType = systemPermissionType;
            entity.Reason = reason;
            entity.CreatedDate = DateTime.Now;

            return entity;
        }
    }
}
